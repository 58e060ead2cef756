/*
 * Request message: token, version and channel strings, pay type, order and goods ids, name, a
 * float money and vip; IExtensible gives protobuf-net a lazily made store for undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgPayRecordReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public string payType;
		public string orderId;
		public string goodsId;
		public string name;
		public float money;
		public int vip;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

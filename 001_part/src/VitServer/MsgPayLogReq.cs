/*
 * Request message carrying token, version and channel strings plus money, name, md5 and vip; the
 * IExtensible method keeps protobuf-net's store of undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgPayLogReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public int money;
		public string name;
		public string md5;
		public int vip;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Request with token, version and channel plus an order string; MsgAisiPayGetRep returns an order
 * string of the same name.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAisiPayCheckReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public string order;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Request carrying channel, version, an int type, and language and payCountry strings, with
 * protobuf-net's extension store for undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgShopReq : IExtensible
	{
		public string channel;
		public string version;
		public int type;
		public string language;
		public string payCountry;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

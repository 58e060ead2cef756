/*
 * Request with token, version, channel, language and payCountry strings, the same five fields
 * MsgGiftListReq sends.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgActivityListReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public string language;
		public string payCountry;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

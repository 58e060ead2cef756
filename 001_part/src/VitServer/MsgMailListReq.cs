/*
 * Request with token, version and channel strings, an int uid, and language and payCountry
 * strings, answered by MsgMailListRep.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgMailListReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public int uid;
		public string language;
		public string payCountry;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

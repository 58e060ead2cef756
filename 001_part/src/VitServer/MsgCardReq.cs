/*
 * Request with token and version strings and an int uid, answered by MsgCardRep.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgCardReq : IExtensible
	{
		public string token;
		public string version;
		public int uid;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

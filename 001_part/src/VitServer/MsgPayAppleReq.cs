/*
 * Request with token and version strings and a code string, answered by MsgPayAppleRep.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgPayAppleReq : IExtensible
	{
		public string token;
		public string version;
		public string code;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

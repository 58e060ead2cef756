/*
 * Request with token, version and a single content string, whereas the download reply returns a
 * list of strings.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgBroadcastUploadReq : IExtensible
	{
		public string token;
		public string version;
		public string content;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

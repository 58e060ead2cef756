/*
 * Request with token, version, channel, device, OSName, OSVersion and resolution strings, an int
 * type and a question string.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgContactReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public string device;
		public string OSName;
		public string OSVersion;
		public string resolution;
		public int type;
		public string question;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

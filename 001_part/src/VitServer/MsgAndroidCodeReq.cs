/*
 * Request with token, version and channel plus md5, packageName and sign, all six fields being
 * strings.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAndroidCodeReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public string md5;
		public string packageName;
		public string sign;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

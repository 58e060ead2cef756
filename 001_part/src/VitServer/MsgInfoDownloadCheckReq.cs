/*
 * Request with token, version and deviceid strings plus level and vip ints, the same fields as
 * MsgInfoUploadCheckReq.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgInfoDownloadCheckReq : IExtensible
	{
		public string token;
		public string version;
		public string deviceid;
		public int level;
		public int vip;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

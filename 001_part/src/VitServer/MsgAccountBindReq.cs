/*
 * Request with token, version and deviceid strings; its reply MsgAccountBindRep returns a bool
 * result.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAccountBindReq : IExtensible
	{
		public string token;
		public string version;
		public string deviceid;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

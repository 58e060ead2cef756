/*
 * Request with token and version strings and an int activityId; Activity records carry an int id.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgDrawActivityReq : IExtensible
	{
		public string token;
		public string version;
		public int activityId;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

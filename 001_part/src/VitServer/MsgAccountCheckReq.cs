/*
 * Sends token, version and channel strings along with the caller's uid and level as ints.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAccountCheckReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public int uid;
		public int level;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

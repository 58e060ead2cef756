/*
 * Request with token and version strings plus int uid and type, answered by MsgOwnRankRep.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgOwnRankReq : IExtensible
	{
		public string token;
		public string version;
		public int uid;
		public int type;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

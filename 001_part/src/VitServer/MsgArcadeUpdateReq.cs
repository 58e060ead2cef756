/*
 * Request with token, version and name strings and eight ints; with name they match ArcadeInfo's
 * fields of the same names, which add only uid and area.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgArcadeUpdateReq : IExtensible
	{
		public string token;
		public string version;
		public string name;
		public int vip;
		public int head;
		public int frame;
		public int score;
		public int reviveCount;
		public int dungeon;
		public int skinId;
		public int scoreLevel;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

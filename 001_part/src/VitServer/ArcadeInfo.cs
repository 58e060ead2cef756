/*
 * One row of MsgArcadeRankRep.rankList: a player's uid, name, area, score, score level, revive
 * count, dungeon, skin id, vip, head and frame values.
 */
using ProtoBuf;

namespace VitServer
{
	public class ArcadeInfo : IExtensible
	{
		public int uid;
		public string name;
		public string area;
		public int score;
		public int scoreLevel;
		public int reviveCount;
		public int dungeon;
		public int skinId;
		public int vip;
		public int head;
		public int frame;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Request carrying token, version, uid and type, then username, fight, star, stage, a long
 * weaponFight, score, level, frame, head and vip, and an Equip list that starts empty; IExtensible
 * keeps undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgRankListReq : IExtensible
	{
		public string token;
		public string version;
		public int uid;
		public int type;
		public string username;
		public int fight;
		public int star;
		public int stage;
		public long weaponFight;
		public int score;
		public int level;
		public int frame;
		public int head;
		public int vip;
		public List<Equip> equips = new List<Equip>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

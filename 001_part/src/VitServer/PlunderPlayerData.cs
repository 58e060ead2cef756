/*
 * Fuller form of PlunderPlayerDataSimple: the same guid, name, level, fightPower, vip, head,
 * frame, fashion and dungeonCount, plus two Hero_Data and a DungeonData list that starts empty;
 * dungeonCount is its own field, not tied to the list here.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class PlunderPlayerData : IExtensible
	{
		public int guid;
		public string name;
		public int level;
		public int fightPower;
		public int vip;
		public int head;
		public int frame;
		public int fashion;
		public Hero_Data selfData;
		public Hero_Data generalData;
		public int dungeonCount;
		public List<DungeonData> dungeonIdList = new List<DungeonData>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

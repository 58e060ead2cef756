/*
 * Plunder profile without hero or dungeon data: guid, name, level, fightPower, vip, head, frame,
 * fashion and dungeonCount; IExtensible keeps undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class PlunderPlayerDataSimple : IExtensible
	{
		public int guid;
		public string name;
		public int level;
		public int fightPower;
		public int vip;
		public int head;
		public int frame;
		public int fashion;
		public int dungeonCount;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

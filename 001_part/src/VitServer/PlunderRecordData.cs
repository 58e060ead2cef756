/*
 * One plunder record row: uid, name, isAtk and result ints, gold, gem and equipMat amounts, and
 * time and area as strings; IExtensible keeps undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class PlunderRecordData : IExtensible
	{
		public int uid;
		public string name;
		public int isAtk;
		public int result;
		public int gold;
		public int gem;
		public int equipMat;
		public string time;
		public string area;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Reply with result, underAtkCount, two Hero_Data (hero and generalHero) and a dungeon id list
 * that starts empty; IExtensible keeps protobuf-net's undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgPlunderStartRep : IExtensible
	{
		public int result;
		public int underAtkCount;
		public Hero_Data hero;
		public Hero_Data generalHero;
		public List<int> dungeonIdList = new List<int>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

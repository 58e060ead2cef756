/*
 * One PVP entry: guid, name, rank, a long fightPower, vip, head, frame, fashion and two Hero_Data;
 * IExtensible keeps protobuf-net's undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class PVP_Data : IExtensible
	{
		public int guid;
		public string name;
		public int rank;
		public long fightPower;
		public int vip;
		public int head;
		public int frame;
		public int fashion;
		public Hero_Data hero;
		public Hero_Data generalHero;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Reply with an int result, a list of PlunderPlayerDataSimple entries and a list of pvpParm
 * key/value pairs; both lists start empty, and IExtensible keeps undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgPlunderEnemyListRep : IExtensible
	{
		public int result;
		public List<PlunderPlayerDataSimple> enemyList = new List<PlunderPlayerDataSimple>();
		public List<pvpParm> pars = new List<pvpParm>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

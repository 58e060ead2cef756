/*
 * Reply with an int result, an area string, a list of PlunderPlayerDataSimple matches and pvpParm
 * key/value pairs; both lists start empty, and IExtensible keeps undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgPlunderMatchListRep : IExtensible
	{
		public int result;
		public string area;
		public List<PlunderPlayerDataSimple> matchList = new List<PlunderPlayerDataSimple>();
		public List<pvpParm> pars = new List<pvpParm>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

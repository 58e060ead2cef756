/*
 * Reply with an int rank, a pvpList of PVP_Data and a pars list of pvpParm, both lists created
 * empty at construction.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgGetPVPListRep : IExtensible
	{
		public int rank;
		public List<PVP_Data> pvpList = new List<PVP_Data>();
		public List<pvpParm> pars = new List<pvpParm>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

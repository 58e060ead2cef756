/*
 * Reply with an int rank and a pvpList of PVP_Data entries, the same shape as
 * MsgPVPRefreshInfoRep.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgEndFightRep : IExtensible
	{
		public int rank;
		public List<PVP_Data> pvpList = new List<PVP_Data>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Reply with an int number, an area string and rankList, a list of ArcadeInfo rows created empty
 * at construction.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgArcadeRankRep : IExtensible
	{
		public int number;
		public string area;
		public List<ArcadeInfo> rankList = new List<ArcadeInfo>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

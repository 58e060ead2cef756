/*
 * Reply whose ary list holds ArcadeAward entries, each covering a rank_min to rank_max range; the
 * list starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgArcadeAwardRep : IExtensible
	{
		public List<ArcadeAward> ary = new List<ArcadeAward>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

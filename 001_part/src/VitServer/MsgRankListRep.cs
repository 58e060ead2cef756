/*
 * Reply with type, name, rank and number plus a list of Rank rows, empty by default; IExtensible
 * keeps protobuf-net's undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgRankListRep : IExtensible
	{
		public int type;
		public string name;
		public int rank;
		public int number;
		public List<Rank> rankList = new List<Rank>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * One rank row: rank, uid, name, number, level, vip, head and frame, plus protobuf-net's extension
 * store for undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class Rank : IExtensible
	{
		public int rank;
		public int uid;
		public string name;
		public int number;
		public int level;
		public int vip;
		public int head;
		public int frame;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

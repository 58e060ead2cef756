/*
 * Pairs an int id with an int level; beyond those it holds only protobuf-net extension storage.
 */
using ProtoBuf;

namespace VitServer
{
	public class Equip : IExtensible
	{
		public int id;
		public int level;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Carries a single int id plus the protobuf-net extension storage, nothing else.
 */
using ProtoBuf;

namespace VitServer
{
	public class DungeonData : IExtensible
	{
		public int id;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

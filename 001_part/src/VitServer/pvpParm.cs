/*
 * An int key and int value pair, the same shape as PVPProperty, plus protobuf-net's extension
 * store.
 */
using ProtoBuf;

namespace VitServer
{
	public class pvpParm : IExtensible
	{
		public int key;
		public int value;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Reply holding one int field, refreshed, besides the protobuf-net extension storage.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgCardRep : IExtensible
	{
		public int refreshed;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

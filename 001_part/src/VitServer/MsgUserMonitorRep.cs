/*
 * Reply holding a single int named version, plus protobuf-net's extension store.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgUserMonitorRep : IExtensible
	{
		public int version;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

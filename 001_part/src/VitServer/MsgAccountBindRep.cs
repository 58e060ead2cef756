/*
 * Reply to MsgAccountBindReq, carrying only a bool result and the protobuf-net extension slot.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAccountBindRep : IExtensible
	{
		public bool result;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

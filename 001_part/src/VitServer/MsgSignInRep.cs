/*
 * Reply with a curIndex int and a single Item in data, plus protobuf-net's extension store.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgSignInRep : IExtensible
	{
		public int curIndex;
		public Item data;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

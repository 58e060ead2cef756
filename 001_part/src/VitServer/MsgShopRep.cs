/*
 * Reply with an int type and the whole shop list as one string, plus protobuf-net's extension
 * store.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgShopRep : IExtensible
	{
		public int type;
		public string shopList;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

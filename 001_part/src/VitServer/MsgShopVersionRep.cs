/*
 * Reply holding two ints, note and shop, plus the protobuf-net extension store for undeclared
 * fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgShopVersionRep : IExtensible
	{
		public int note;
		public int shop;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

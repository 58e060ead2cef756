/*
 * Reply carrying just an order string, with no result code field.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAisiPayGetRep : IExtensible
	{
		public string order;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

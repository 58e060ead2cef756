/*
 * A reward triple of type, id and number, listed in MsgDungeonCollectionRep under both
 * extraData_yday and extraData_tday.
 */
using ProtoBuf;

namespace VitServer
{
	public class CollectionAwardData : IExtensible
	{
		public int paramType;
		public int paramId;
		public int paramNum;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

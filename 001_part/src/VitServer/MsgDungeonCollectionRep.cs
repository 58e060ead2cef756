/*
 * Reply with five ints, result, infoType, collected, defFail and atkSuc, and two
 * CollectionAwardData lists, extraData_yday and extraData_tday, both created empty at
 * construction.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgDungeonCollectionRep : IExtensible
	{
		public int result;
		public int infoType;
		public int collected;
		public int defFail;
		public int atkSuc;
		public List<CollectionAwardData> extraData_yday = new List<CollectionAwardData>();
		public List<CollectionAwardData> extraData_tday = new List<CollectionAwardData>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

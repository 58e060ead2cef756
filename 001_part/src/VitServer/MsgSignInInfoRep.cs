/*
 * Reply with lastIndex and signed ints and a data list of Item, empty by default; IExtensible
 * keeps undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgSignInInfoRep : IExtensible
	{
		public int lastIndex;
		public int signed;
		public List<Item> data = new List<Item>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

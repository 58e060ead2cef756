/*
 * A string key naming a list of ints, empty by default, plus protobuf-net's extension store for
 * undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class ValueArray : IExtensible
	{
		public string key;
		public List<int> value = new List<int>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

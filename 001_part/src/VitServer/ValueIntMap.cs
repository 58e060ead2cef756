/*
 * A string key naming a list of ValueInt key/value pairs, empty by default, plus protobuf-net's
 * extension store.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class ValueIntMap : IExtensible
	{
		public string key;
		public List<ValueInt> value = new List<ValueInt>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

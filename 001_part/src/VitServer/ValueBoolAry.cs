/*
 * A string key naming a list of bools, empty by default, plus protobuf-net's extension store for
 * undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class ValueBoolAry : IExtensible
	{
		public string key;
		public List<bool> value = new List<bool>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * A string key naming a list of strings, empty by default, plus protobuf-net's extension store for
 * undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class ValueStringAry : IExtensible
	{
		public string key;
		public List<string> value = new List<string>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * A string key naming a list of ValueString pairs, empty by default, plus protobuf-net's extension
 * store.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class ValueStringMap : IExtensible
	{
		public string key;
		public List<ValueString> value = new List<ValueString>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

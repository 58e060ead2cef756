/*
 * A string key with one int value, plus protobuf-net's extension store for undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class ValueInt : IExtensible
	{
		public string key;
		public int value;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * A string key with one bool value, plus protobuf-net's extension store for undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class ValueBool : IExtensible
	{
		public string key;
		public bool value;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

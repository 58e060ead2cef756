/*
 * A string key with a string value, plus protobuf-net's extension store for undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class ValueString : IExtensible
	{
		public string key;
		public string value;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

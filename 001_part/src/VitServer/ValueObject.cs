/*
 * A string key with a string value, the same shape as ValueString, plus protobuf-net's extension
 * store.
 */
using ProtoBuf;

namespace VitServer
{
	public class ValueObject : IExtensible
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

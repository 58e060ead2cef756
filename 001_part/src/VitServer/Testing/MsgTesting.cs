/*
 * Test message with an int id and a content string, plus protobuf-net's extension store for
 * undeclared fields.
 */
using ProtoBuf;

namespace VitServer.Testing
{
	public class MsgTesting : IExtensible
	{
		public int id;
		public string content;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Request carrying token, version and the other_guid int, plus protobuf-net's extension store for
 * undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgStartFightReq : IExtensible
	{
		public string token;
		public string version;
		public int other_guid;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Request carrying only token, version and channel strings, plus protobuf-net's extension store
 * for undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgPlunderEnemyListReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

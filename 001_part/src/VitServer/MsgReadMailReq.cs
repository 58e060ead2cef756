/*
 * Request carrying token, version, uid and the mailId int, plus protobuf-net's extension store for
 * undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgReadMailReq : IExtensible
	{
		public string token;
		public string version;
		public int uid;
		public int mailId;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

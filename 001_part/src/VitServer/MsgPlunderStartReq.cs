/*
 * Request carrying token, version, channel and the other_guid int, with protobuf-net's store for
 * fields it doesn't declare.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgPlunderStartReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public int other_guid;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

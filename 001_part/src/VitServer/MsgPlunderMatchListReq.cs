/*
 * Request carrying token, version and channel plus a full PlunderPlayerData in selfData, with
 * protobuf-net's store for undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgPlunderMatchListReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public PlunderPlayerData selfData;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

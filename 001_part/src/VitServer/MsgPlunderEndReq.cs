/*
 * Request carrying token, version, channel, an int res, the target uid and a list of dungeon ids
 * that starts empty; IExtensible keeps protobuf-net's store of undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgPlunderEndReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public int res;
		public int targetUid;
		public List<int> dungeonIdList = new List<int>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Request carrying token, version, channel, uid and deviceid, then four key/value lists: ValueInt,
 * ValueString, ValueArray (int lists) and ValueObject (string values); each list starts empty, and
 * IExtensible keeps undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgUserMonitorReq : IExtensible
	{
		public string token;
		public string version;
		public string channel;
		public int uid;
		public string deviceid;
		public List<ValueInt> intInfo = new List<ValueInt>();
		public List<ValueString> stringInfo = new List<ValueString>();
		public List<ValueArray> arrayInfo = new List<ValueArray>();
		public List<ValueObject> objInfo = new List<ValueObject>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

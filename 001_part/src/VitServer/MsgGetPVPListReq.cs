/*
 * Request with token, version and name strings, a long fightPower, vip, head, frame and fashion
 * ints, and two Hero_Data objects, selfData and generalData, null until set.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgGetPVPListReq : IExtensible
	{
		public string token;
		public string version;
		public string name;
		public long fightPower;
		public int vip;
		public int head;
		public int frame;
		public int fashion;
		public Hero_Data selfData;
		public Hero_Data generalData;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

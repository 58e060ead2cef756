/*
 * Request carrying token and version, a name string and a vip int, fields MsgArcadeUpdateReq also
 * has.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgArcadeRankReq : IExtensible
	{
		public string token;
		public string version;
		public string name;
		public int vip;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Request with token and version strings and one int res, answered by MsgEndFightRep.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgEndFightReq : IExtensible
	{
		public string token;
		public string version;
		public int res;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

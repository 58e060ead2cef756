/*
 * Request with token and version strings and an int type, answered by MsgBuyMonthCardRep.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgBuyMonthCardReq : IExtensible
	{
		public string token;
		public string version;
		public int type;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

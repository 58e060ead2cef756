/*
 * Reply with an int result and an order string, matching the order field of MsgAisiPayCheckReq.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAisiPayCheckRep : IExtensible
	{
		public int result;
		public string order;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

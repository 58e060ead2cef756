/*
 * Reply with an int result and a payCode string for MsgPayAppleReq.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgPayAppleRep : IExtensible
	{
		public int result;
		public string payCode;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

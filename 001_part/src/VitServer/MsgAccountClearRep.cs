/*
 * Reply carrying a bool result for MsgAccountClearReq and nothing else besides extension data.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAccountClearRep : IExtensible
	{
		public bool result;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

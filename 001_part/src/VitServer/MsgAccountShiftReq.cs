/*
 * Carries the current token and version together with an oldToken string, so both tokens travel in
 * one message.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAccountShiftReq : IExtensible
	{
		public string token;
		public string version;
		public string oldToken;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Request carrying only channel and version; unlike most requests here it has no token field.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAccountOnOffReq : IExtensible
	{
		public string channel;
		public string version;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Request with only token and version strings, answered by MsgBroadcastDownloadRep's string list.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgBroadcastDownloadReq : IExtensible
	{
		public string token;
		public string version;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Reply with an int result and an int infoDownloadCount for MsgInfoDownloadCheckReq.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgInfoDownloadCheckRep : IExtensible
	{
		public int result;
		public int infoDownloadCount;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

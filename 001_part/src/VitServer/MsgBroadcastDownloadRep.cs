/*
 * Reply whose contents field is a list of plain strings, created empty when the message is
 * constructed.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgBroadcastDownloadRep : IExtensible
	{
		public List<string> contents = new List<string>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

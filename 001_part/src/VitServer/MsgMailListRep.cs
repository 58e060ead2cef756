/*
 * Reply whose mailList holds Mail entries, each with its Item rewards; the list starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgMailListRep : IExtensible
	{
		public List<Mail> mailList = new List<Mail>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Reply whose giftList holds Gift entries, each with its own Item list; the list starts empty.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgGiftListRep : IExtensible
	{
		public List<Gift> giftList = new List<Gift>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

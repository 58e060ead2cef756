/*
 * One mail of MsgMailListRep: id, title, an int read marker, sender name, a send time kept as a
 * string, body text and attached Item rewards.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class Mail : IExtensible
	{
		public int mailId;
		public string title;
		public int read;
		public string sendName;
		public string sendTime;
		public string content;
		public List<Item> mailReward = new List<Item>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * One Content entry of an Activity, with id, type, subhead and info texts, an icon URL, an int
 * value and a reward list of Item records.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class Content : IExtensible
	{
		public int id;
		public int type;
		public string subHead;
		public string info;
		public string iconUrl;
		public int value;
		/// <summary>
		/// Created empty at construction, so reward is not null on a new instance.
		/// </summary>
		public List<Item> reward = new List<Item>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

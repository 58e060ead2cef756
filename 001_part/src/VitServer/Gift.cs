/*
 * One entry of MsgGiftListRep: id, type, texts, two float prices, inhome and effects values, a
 * limit, an end time, mark fields, cocospay and iap strings, and its gift list of Item records.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class Gift : IExtensible
	{
		public int id;
		public int type;
		public string title;
		public string info;
		public string iconId;
		public float price_0;
		public float price_1;
		public int inhome;
		public int effects;
		public int limit;
		public long timeEnd;
		public int mark_type;
		public string mark_text;
		public string cocospay;
		public string iap;
		public List<Item> gift = new List<Item>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

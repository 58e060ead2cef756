/*
 * Plain protobuf-net message carrying one activity: id, title, icon id, a start and end time held
 * as longs, and its Content entries.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class Activity : IExtensible
	{
		public int id;
		public string title;
		public string iconId;
		public long timeStart;
		public long timeEnd;
		public List<Content> content = new List<Content>();

		/// <summary>
		/// protobuf-net stores unrecognised fields here; GetExtensionObject creates that store only
		/// when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * One award tier for ranks rank_min to rank_max, with up to three rewards, each given as a type,
 * item id and count triple.
 */
using ProtoBuf;

namespace VitServer
{
	public class ArcadeAward : IExtensible
	{
		public int rank_min;
		public int rank_max;
		public int type1;
		public int itemid1;
		public int num1;
		public int type2;
		public int itemid2;
		public int num2;
		public int type3;
		public int itemid3;
		public int num3;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

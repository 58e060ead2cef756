/*
 * A type, item and number triple; Content, Gift and Mail each keep lists of these for their reward
 * contents.
 */
using ProtoBuf;

namespace VitServer
{
	public class Item : IExtensible
	{
		public int type;
		public int item;
		public int number;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

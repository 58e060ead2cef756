/*
 * Reply with three ints, type, rank and number; type is a field MsgOwnRankReq also sends.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgOwnRankRep : IExtensible
	{
		public int type;
		public int rank;
		public int number;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

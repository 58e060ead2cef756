/*
 * Reply holding one MonthCard in cardInfo, plus protobuf-net's extension store for undeclared
 * fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgTakeMonthCardGiftRep : IExtensible
	{
		public MonthCard cardInfo;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Card state: type, a bought flag, a taken-today flag and a day count; returned singly by
 * MsgBuyMonthCardRep and listed by MsgGetMonthCardsRep.
 */
using ProtoBuf;

namespace VitServer
{
	public class MonthCard : IExtensible
	{
		public int cardType;
		public bool haveBuy;
		public bool takeToday;
		public int days;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

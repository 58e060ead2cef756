/*
 * Reply whose cards field lists MonthCard entries, created empty, while MsgBuyMonthCardRep returns
 * a single one.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgGetMonthCardsRep : IExtensible
	{
		public List<MonthCard> cards = new List<MonthCard>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

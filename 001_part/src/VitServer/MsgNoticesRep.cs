/*
 * Reply with two strings, notices and time; the time is kept as text, not as a number.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgNoticesRep : IExtensible
	{
		public string notices;
		public string time;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

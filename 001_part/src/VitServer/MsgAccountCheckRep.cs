/*
 * Reply carrying an int result, unlike the bind and clear replies, which use a bool.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAccountCheckRep : IExtensible
	{
		public int result;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Message with int code and type fields plus str and url strings, and extension storage.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgErrorCodeRep : IExtensible
	{
		public int code;
		public int type;
		public string str;
		public string url;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Reply carrying one config string and nothing else besides extension data.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgMonitorConfigRep : IExtensible
	{
		public string config;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Reply holding an int result, int values named pvp, arcade, blood, lottery and clearLevel, plus
 * url and adsOption strings.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgAccountOnOffRep : IExtensible
	{
		public int result;
		public int pvp;
		public int arcade;
		public int blood;
		public int lottery;
		public int clearLevel;
		public string url;
		public string adsOption;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * Reply holding two Hero_Data, hero and generalHero, plus protobuf-net's extension store for
 * undeclared fields.
 */
using ProtoBuf;

namespace VitServer
{
	public class MsgStartFightRep : IExtensible
	{
		public Hero_Data hero;
		public Hero_Data generalHero;

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

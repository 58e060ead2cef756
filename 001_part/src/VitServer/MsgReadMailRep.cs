/*
 * Reply with mailId, a delMail int and a reward list of Item, empty by default; IExtensible keeps
 * protobuf-net's undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgReadMailRep : IExtensible
	{
		public int mailId;
		public int delMail;
		public List<Item> reward = new List<Item>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

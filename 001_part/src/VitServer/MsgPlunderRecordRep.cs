/*
 * Reply with an int result and a list of PlunderRecordData rows, empty by default; IExtensible
 * hands protobuf-net its store for undeclared fields.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgPlunderRecordRep : IExtensible
	{
		public int result;
		public List<PlunderRecordData> dataList = new List<PlunderRecordData>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

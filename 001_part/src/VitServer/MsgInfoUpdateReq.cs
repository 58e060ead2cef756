/*
 * Request with token, version and deviceid strings plus six typed value lists, one each of
 * ValueInt, ValueBool, ValueString, ValueArray, ValueBoolAry and ValueStringAry.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgInfoUpdateReq : IExtensible
	{
		public string token;
		public string version;
		public string deviceid;
		/// <summary>
		/// All six lists start empty, so a sender that fills only some of them still leaves the
		/// rest non-null.
		/// </summary>
		public List<ValueInt> intInfo = new List<ValueInt>();
		public List<ValueBool> boolInfo = new List<ValueBool>();
		public List<ValueString> stringInfo = new List<ValueString>();
		public List<ValueArray> arrayInfo = new List<ValueArray>();
		public List<ValueBoolAry> boolAryInfo = new List<ValueBoolAry>();
		public List<ValueStringAry> strAryInfo = new List<ValueStringAry>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

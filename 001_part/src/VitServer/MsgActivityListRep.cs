/*
 * Reply listing Activity records; activityList is created empty at construction, so it is not null
 * on a new instance.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class MsgActivityListRep : IExtensible
	{
		public List<Activity> activityList = new List<Activity>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

/*
 * One hero sent in MsgGetPVPListReq as selfData or generalData: type, template id, level, and
 * lists of PVPEquip, PVPSkill and PVPProperty entries for potion and lieutCard.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace VitServer
{
	public class Hero_Data : IExtensible
	{
		public int type;
		public int templateID;
		public int level;
		public List<PVPEquip> equips = new List<PVPEquip>();
		public List<PVPSkill> skills = new List<PVPSkill>();
		public List<PVPProperty> potion = new List<PVPProperty>();
		public List<PVPProperty> lieutCard = new List<PVPProperty>();

		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
	}
}

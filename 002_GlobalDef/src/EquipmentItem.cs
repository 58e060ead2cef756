// A piece of equipment: its equipment.csv row (slot type, star, stats) and the player's enhance and step levels.
using CodeStage.AntiCheat.ObscuredTypes;

public class EquipmentItem : BaseItem
{
	public string icon;
	public string name;
	public int star;
	public GlobalDef.EquipmentTpye e_Type;

	// The enhance level is BaseItem.level.
	public ObscuredInt enhanceLevel { get { return level; } set { level = value; } }
	public ObscuredInt stepLevel { get; set; }

	public EquipmentItem(LocalEquipData data)
	{
		templateID = data.id;
		enhanceLevel = data.level;
		exp = data.exp;
		stepLevel = data.stepLevel;
		readData();
	}

	public EquipmentItem(int equipmentId, int num, int _enhanceLevel)
	{
		templateID = equipmentId;
		haveNum = num;
		enhanceLevel = _enhanceLevel;
		readData();
	}

	public override void readData()
	{
		StaticEquipment data = StaticEquipment.Instance();
		icon = data.getStr(templateID, "icon");
		name = TextDataManager.GetStrFromStaticData(data, templateID, "name");
		star = data.getInt(templateID, "star");
		e_Type = (GlobalDef.EquipmentTpye)data.getInt(templateID, "type");
	}

	// A stat this piece adds (ATTACK, DEFANCE or HP): the table value raised enhance_add percent per
	// enhance level and step_add percent per step level.
	public float GetPro(GlobalDef.ProType type)
	{
		string column = type == GlobalDef.ProType.PRO_ATTACK ? "att" : type == GlobalDef.ProType.PRO_DEFANCE ? "def" : "hp";
		StaticEquipment data = StaticEquipment.Instance();
		float rate = 1f + (data.getFloat(templateID, "enhance_add") * enhanceLevel + data.getFloat(templateID, "step_add") * stepLevel) / 100f;
		return data.getFloat(templateID, column) * rate;
	}

	public int CalcEquipFighting()
	{
		return HeroData.CalcFight(GetPro(GlobalDef.ProType.PRO_ATTACK), GetPro(GlobalDef.ProType.PRO_DEFANCE), GetPro(GlobalDef.ProType.PRO_HP));
	}

	// The GM buttons: one enhance or step level more; the hero's stats follow on the next refresh.
	public void TestAddLevel()
	{
		enhanceLevel = enhanceLevel + 1;
		HeroManager.isRefreshEquipListState = true;
	}

	public void TestAddStepLevel()
	{
		stepLevel = stepLevel + 1;
		HeroManager.isRefreshEquipListState = true;
	}

	private static EquipmentItem shared;
	// One shared item retargeted on each call, at enhance level 0.
	public static EquipmentItem GetData(int templateID)
	{
		if (shared == null)
		{
			shared = new EquipmentItem(new LocalEquipData(templateID, 0, 0, 0));
		}
		else
		{
			shared.templateID = templateID;
			shared.readData();
		}
		return shared;
	}

	public static bool HasItem(int itemId)
	{
		return StaticEquipment.Instance().HasData(itemId);
	}
}

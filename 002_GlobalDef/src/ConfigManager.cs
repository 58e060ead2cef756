// The game's item type lookup: which table a template id belongs to (the reward type codes of GlobalDef).
public class ConfigManager
{
	private static ConfigManager manager;

	public static ConfigManager getInstance()
	{
		if (manager == null)
		{
			manager = new ConfigManager();
		}
		return manager;
	}

	public int getTypeByTemplateID(int templateID)
	{
		if (StaticEquipment.Instance().HasData(templateID))
		{
			return GlobalDef.UD_PRICE_TYPE_EQUIPMENT;
		}
		if (StaticMaterial.Instance().HasData(templateID))
		{
			return GlobalDef.UD_PRICE_TYPE_MATERIAL;
		}
		if (StaticPotion.Instance().HasData(templateID))
		{
			return GlobalDef.UD_PRICE_TYPE_POTION;
		}
		if (StaticHero.Instance().HasData(templateID))
		{
			return GlobalDef.UD_PRICE_TYPE_GENERALHERO;
		}
		if (StaticFashion.Instance().HasData(templateID))
		{
			return GlobalDef.UD_PRICE_TYPE_HEADDRESS;
		}
		return GlobalDef.UD_PRICE_TYPE_NODEAL;
	}
}

/*
 * Holds a hero's base stats loaded from the StaticHero table row for a template id, stored as
 * ObscuredFloat values keyed by ProType. parseData rebuilds the whole set, and getPro reads one
 * value back, returning 0 for any type parseData did not load. Values are stored as the table
 * gives them, with no scaling.
 */
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
public class HeroProperty:CharacterProperty
{
	/// <summary>
	/// Keyed by ProType cast to int. ObscuredFloat converts to float when getPro returns it.
	/// </summary>
	private Dictionary<int ,ObscuredFloat> baseProperty = new Dictionary<int , ObscuredFloat>();	//英雄的 基礎屬性

	public int country;	//國家排名要用到的
	
	public HeroProperty()
	{
	}
	

	
	/// <summary>
	/// /得到某种属性值
	/// </summary>
	public float getPro(int type)
	{
		// Types outside the loaded set, such as ones this table has no column for, read as 0
		// instead of throwing.
		if(baseProperty.ContainsKey(type))
		{
			return baseProperty[type];
		}
		else
		{
			return 0.0f;
		}
	}

	/// <summary>
	/// 根据表解析基本属性
	/// </summary>
	/// <param name="templateid">Templateid.</param>
	/// <param name="level">Level.</param>
	public void parseData(int templateid,int level)
	{
		baseProperty.Clear();
		
		baseProperty.Add((int)GlobalDef.ProType.PRO_ATTACK,StaticHero.Instance().getFloat(templateid, "att"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_DEFANCE,StaticHero.Instance().getFloat(templateid, "def"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_HP,StaticHero.Instance().getFloat(templateid, "hp"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_MP,StaticHero.Instance().getFloat(templateid, "sp"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_HP_SPEED,StaticHero.Instance().getFloat(templateid, "hp_spd"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_MP_SPEED,StaticHero.Instance().getFloat(templateid, "sp_spd"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_HP_ABSORB,StaticHero.Instance().getFloat(templateid, "hp_absorb"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_EXP_ADDVALUE,StaticHero.Instance().getFloat(templateid, "exp_add_value"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_ITEM_ADDVALUE,StaticHero.Instance().getFloat(templateid, "item_value"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_MP_PAY_ADDVALUE,StaticHero.Instance().getFloat(templateid, "mp_pay_value"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_MP_ABSORB,StaticHero.Instance().getFloat(templateid, "mp_absorb"));

		baseProperty.Add((int)GlobalDef.ProType.PRO_FLAME_VALUE,StaticHero.Instance().getFloat(templateid, "flame_value"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_ICE_VALUE,StaticHero.Instance().getFloat(templateid, "ice_value"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_DARK_VALUE,StaticHero.Instance().getFloat(templateid, "dark_value"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_THUNDER_VALUE,StaticHero.Instance().getFloat(templateid, "thunder_value"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_SKILL_VALUE,StaticHero.Instance().getFloat(templateid, "skill_value"));
		
		baseProperty.Add((int)GlobalDef.ProType.PRO_HIT,StaticHero.Instance().getFloat(templateid, "hit"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_ENDURE,StaticHero.Instance().getFloat(templateid, "endure"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_CRIT,StaticHero.Instance().getFloat(templateid, "crit"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_DODGE,StaticHero.Instance().getFloat(templateid, "dodge"));
		
		// The growth fields are stored next to the stats in the same dictionary, under their own
		// ProType keys.
		baseProperty.Add((int)GlobalDef.ProType.PRO_ATT_GROW,StaticHero.Instance().getFloat(templateid, "att_grow"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_DEF_GROW,StaticHero.Instance().getFloat(templateid, "def_grow"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_HP_GROW,StaticHero.Instance().getFloat(templateid, "hp_grow"));
		
		baseProperty.Add((int)GlobalDef.ProType.PRO_SPEED_ACK,StaticHero.Instance().getFloat(templateid, "atkspd"));
		
		baseProperty.Add((int)GlobalDef.ProType.PRO_MOV_SPEED,StaticHero.Instance().getFloat(templateid, "movspd"));
		baseProperty.Add((int)GlobalDef.ProType.PRO_WALK_SPEED,StaticHero.Instance().getFloat(templateid, "walkspd"));
		
		baseProperty.Add((int)GlobalDef.ProType.PRO_PARRY, StaticHero.Instance().getFloat(templateid, "parry"));
	}



}

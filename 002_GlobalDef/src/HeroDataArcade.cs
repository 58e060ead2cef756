/*
 * Builds arcade-mode hero stats from the StaticArcade_init row chosen by selectIdx instead of the
 * regular hero tables. InitSkill must run first: it sets equipmentId, which heroType reads, and it
 * fills the four skills and the single weapon. refreshProperty turns the row into maximum values
 * through addPro2Dict, then adds the buff bonuses refreshBufEffect collects, flat amounts before
 * percentages. refreshCurProperty then copies those maximums into the current values.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
public class HeroDataArcade : HeroData
{
    public HeroDataArcade()
    {
        // Arcade heroes are always the player's own character, whatever the base class sets.
        this.cha_type = enCharacterType.CHAR_TYPE_MYPLAYER;
	}

    /// <summary>
    /// Row key into StaticArcade_init. It must be set before refreshProperty or InitSkill, because
    /// both read every field from that row.
    /// </summary>
    public int selectIdx
    {
        get;
        set;
    }

	/// <summary>
	/// Looks up weapon_type for the current equipmentId, so it only means something after InitSkill
	/// has loaded the weapon id.
	/// </summary>
	public int heroType
	{
		get
		{
			return StaticEquipment.Instance().getInt(this.equipmentId, "weapon_type");
		}	
	}
	
	/// <summary>
	/// After this runs, proCurNum has one entry for every type from 0 to PRO_MAX_TYPE - 1. Each
	/// entry takes the matching proMaxNum value, or 0 when that type has no maximum, so current
	/// values start full.
	/// </summary>
	public override void refreshCurProperty()
	{
		// Clearing first means stale current values from an earlier state never survive a refresh.
		proCurNum.Clear();
		
		for(int i=0; i<(int)GlobalDef.ProType.PRO_MAX_TYPE; i++)
		{
			if(!proCurNum.ContainsKey(i))
			{
				if(proMaxNum.ContainsKey(i))
				{
					proCurNum.Add(i, proMaxNum[i]);
				}
				else
				{
					proCurNum.Add(i, 0.0f);
				}
				continue;
			}
			if(proMaxNum.ContainsKey(i))
			{
				proCurNum[i] = proMaxNum[i];
			}
		}
			
	}
	
	/// <summary>
	/// Reads base stats for selectIdx, pushes them into the property dictionaries, then applies
	/// buff bonuses to proMaxNum. All flat additions go on before any percentage. Example: base
	/// attack 100, flat buff 20, percent buff 0.1 gives (100 + 20) * 1.1 = 132.
	/// </summary>
	public override void refreshProperty()
	{
		// Every field below comes from this one static table row, so an invalid selectIdx affects
		// all stats at once.
		StaticArcade_init _static = StaticArcade_init.Instance();		
		
		name = TextDataManager.GetStrFromStaticData(_static, selectIdx, "name");
		resname = _static.getStr(selectIdx, "resname");
		modelsize = _static.getInt(selectIdx, "modelsize");		
		
		// The table stores the two speeds scaled by 100, and they are divided below. Example:
		// movspd 350 becomes 3.5.
		float movspd = _static.getFloat(selectIdx, "movspd");
		float walkspd = _static.getFloat(selectIdx, "walkspd");
		
		float att = _static.getFloat(selectIdx, "att");
		float def = _static.getFloat(selectIdx, "def");
		float hp = _static.getFloat(selectIdx, "hp");
		float sp = _static.getFloat(selectIdx, "sp");
		
		float hp_spd = _static.getFloat(selectIdx, "hp_spd");
		float sp_spd = _static.getFloat(selectIdx, "sp_spd");
		float hp_absorb = _static.getFloat(selectIdx, "hp_absorb");
		float hit = _static.getFloat(selectIdx, "hit");
		float endure = _static.getFloat(selectIdx, "endure");
		float crit = _static.getFloat(selectIdx, "crit");
		float dodge = _static.getFloat(selectIdx, "dodge");
		
		float parry = _static.getFloat(selectIdx, "parry");
		
		// Attack speed comes from the base class, not from the arcade table.
		float attackSpeed = getAttackSpeed();
		
		//角色冲锋速度
		addPro2Dict((int)GlobalDef.ProType.PRO_MOV_SPEED, movspd/100.0f);
		//跑步速度
		addPro2Dict((int)GlobalDef.ProType.PRO_WALK_SPEED, walkspd/100.0f);
		addPro2Dict((int)GlobalDef.ProType.PRO_ATTACK, att);
		addPro2Dict((int)GlobalDef.ProType.PRO_DEFANCE, def);
		addPro2Dict((int)GlobalDef.ProType.PRO_HP, hp);
		addPro2Dict((int)GlobalDef.ProType.PRO_MP, sp);
		addPro2Dict((int)GlobalDef.ProType.PRO_HP_SPEED, hp_spd);
		addPro2Dict((int)GlobalDef.ProType.PRO_MP_SPEED, sp_spd);
		addPro2Dict((int)GlobalDef.ProType.PRO_HP_ABSORB, hp_absorb);
		addPro2Dict((int)GlobalDef.ProType.PRO_HIT, hit);
		addPro2Dict((int)GlobalDef.ProType.PRO_ENDURE, endure);
		addPro2Dict((int)GlobalDef.ProType.PRO_CRIT, crit);
		addPro2Dict((int)GlobalDef.ProType.PRO_DODGE, dodge);
		addPro2Dict((int)GlobalDef.ProType.PRO_PARRY, parry);
		addPro2Dict((int)GlobalDef.ProType.PRO_SPEED_ACK, attackSpeed);
		
		// These are emptied right before refreshBufEffect, so the loops below see only the bonuses
		// from this refresh.
		proAddNum.Clear();
		proAddPercent.Clear();
		
		//计算 spell buf
		refreshBufEffect();
		
		// Flat pass. A type with a bonus but no maximum yet is created with the bonus as its
		// value.
		for(int i=0; i<(int)GlobalDef.ProType.PRO_MAX_TYPE; i++)
		{
			if(proAddNum.ContainsKey(i))
			{
				if(proMaxNum.ContainsKey(i))
				{
					proMaxNum[i] += proAddNum[i];
				}
				else
				{
					proMaxNum.Add( i, proAddNum[i] );
				}
			}
		}
		
		// Percent pass. It runs after the flat pass so percentages scale the sum. A percentage for
		// a type still missing from proMaxNum is dropped.
		for(int i=0; i<(int)GlobalDef.ProType.PRO_MAX_TYPE; i++)
		{
			if(proAddPercent.ContainsKey(i))
			{
				if(proMaxNum.ContainsKey(i))
				{
					proMaxNum[i] *= (1.0f + proAddPercent[i]);
				}
				
			}
		}
	}
	
	/// <summary>
	/// 初始化技能、装备
	/// </summary>
	public void InitSkill()
	{
		//初始化技能
		equipmentId = StaticArcade_init.Instance().getInt(selectIdx, "weapon_id");
		// The four skill ids and levels are read in matching pairs, so skill slot n always gets
		// level field n.
		int skillId1 = StaticArcade_init.Instance().getInt(selectIdx, "skill1_id");
		int skillId2 = StaticArcade_init.Instance().getInt(selectIdx, "skill2_id");
		int skillId3 = StaticArcade_init.Instance().getInt(selectIdx, "skill3_id");
		int skillId4 = StaticArcade_init.Instance().getInt(selectIdx, "skill4_id");
		int skillLevel1 = StaticArcade_init.Instance().getInt(selectIdx, "skill1_lv");
		int skillLevel2 = StaticArcade_init.Instance().getInt(selectIdx, "skill2_lv");
		int skillLevel3 = StaticArcade_init.Instance().getInt(selectIdx, "skill3_lv");
		int skillLevel4 = StaticArcade_init.Instance().getInt(selectIdx, "skill4_lv");
		
		// The list is cleared before adding, so calling InitSkill again replaces the four skills
		// instead of appending four more.
		skillMrg.Clear();
		SkillItem skillItem1 = new SkillItem(skillId1, skillLevel1);
		SkillItem skillItem2 = new SkillItem(skillId2, skillLevel2);
		SkillItem skillItem3 = new SkillItem(skillId3, skillLevel3);
		SkillItem skillItem4 = new SkillItem(skillId4, skillLevel4);
		skillMrg.Add(skillItem1);
		skillMrg.Add(skillItem2);
		skillMrg.Add(skillItem3);
		skillMrg.Add(skillItem4);
		
		// Equipment is also reset, so the hero ends up with exactly the one weapon read above.
		equipmentList.Clear();
		//装备数据结构中目前只有武器，因此策划表中目前只配置武器字段
		equipmentList.SwitchItem(new EquipmentItem(equipmentId,1,1), false);//不然会有两份，导致主角看起来装备了两件的样子
		

	}
}

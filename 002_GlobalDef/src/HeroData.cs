// A hero: the player's main hero or one of its generals (or an opponent's): its hero.csv row, level and
// experience, worn equipment, skills, and the stats computed from them.
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class HeroData : CharacterData
{
	public int templateID;
	public int guid;
	public string name = string.Empty;
	public string icon = string.Empty;
	public string resname = string.Empty;
	public int modelsize;
	public int heroType;
	public int camp;
	public int sex;
	public int starLevel;
	public int trainid;
	public int topskillid;
	public int topskilllevel;
	public int equipmentId;
	// Sound groups of the voice and of the weapon hitting.
	public int se_type;
	public int hit_sound_type;
	// Experience this general gives when it is used up to raise another one.
	public int baseExp;
	public int generalIdx = -1;
	public bool bIsGeneral = true;
	public bool isExpedition;
	public bool bCurLevelUp;
	public bool activate;
	public enCharacterType cha_type = enCharacterType.CHAR_TYPE_MYPLAYER;
	// The main hero's fighting general.
	public HeroData general;
	public EquipList equipmentList;

	private HeroProperty m_property = new HeroProperty();
	private List<int> skillPool = new List<int>();
	private List<int> exSkills = new List<int>();
	private float m_exp;
	private long m_fight = -1;
	private float m_lieutDamage;
	private Action<int> eventOnLevel;
	private Action<int> eventOnFight;

	public HeroData()
	{
		equipmentList = new EquipList(this);
	}

	public int level
	{
		get { return m_level; }
		set { m_level = value; }
	}

	// Setting it levels the hero up while it holds a full level: 80 of 100 plus 50 gives the next level with 30.
	// A general stops at the main hero's level with a full bar, and goes on when the main hero levels up.
	public float exp
	{
		get { return m_exp; }
		set
		{
			m_exp = value;
			CheckLevelUp();
		}
	}

	// The experience the current level needs.
	public float expByNextLv
	{
		get { return GetMaxEXPForLevel(m_level); }
	}

	public override int GetLevel()
	{
		return m_level;
	}

	// Reads the hero.csv row; an id that is a material (a draw that gave material) reads its name and icon.
	public override void parseData(int templateid)
	{
		base.parseData(templateid);
		templateID = templateid;
		StaticHero hero = StaticHero.Instance();
		csvDataParent table = hero.HasData(templateid) ? (csvDataParent)hero : StaticMaterial.Instance();
		name = TextDataManager.GetStrFromStaticData(table, templateid, "name");
		icon = table.getStr(templateid, "icon");
		resname = hero.getStr(templateid, "resname");
		modelsize = hero.getInt(templateid, "modelsize");
		heroType = hero.getInt(templateid, "hero_type");
		camp = hero.getInt(templateid, "camp");
		sex = hero.getInt(templateid, "sex");
		starLevel = hero.getInt(templateid, "star");
		equipmentId = hero.getInt(templateid, "equipment_id");
		topskillid = hero.getInt(templateid, "topskill");
		trainid = hero.getInt(templateid, "trainid");
		baseExp = hero.getInt(templateid, "base_exp");
		se_type = hero.getInt(templateid, "se_type");
		hit_sound_type = hero.getInt(templateid, "hit_sound_type");
		skillPool = ParseIds(hero.getStr(templateid, "skill_id"));
		exSkills = ParseIds(hero.getStr(templateid, "ex_skill"));
		refreshProperty();
		refreshCurProperty();
	}

	// "400001|400102" -> [400001, 400102]
	private static List<int> ParseIds(string text)
	{
		List<int> ids = new List<int>();
		foreach (string s in text.Split('|'))
		{
			if (s.Length > 0)
			{
				ids.Add(int.Parse(s));
			}
		}
		return ids;
	}

	public int GetRandomSkillId()
	{
		if (skillPool.Count == 0)
		{
			return 0;
		}
		return skillPool[UnityEngine.Random.Range(0, skillPool.Count)];
	}

	// Expedition skills (expedition_skill.csv ids).
	public int GetExSkillCount()
	{
		return exSkills.Count;
	}

	public int GetExSkillIdByIdx(int i)
	{
		return exSkills[i];
	}

	#region level and experience
	public void AddExp(int addExp)
	{
		exp = m_exp + addExp;
	}

	public float GetMaxEXPForLevel(int lvl)
	{
		return StaticLead_level.Instance().getInt(lvl, "exp");
	}

	// What a level is filled with at most: its full bar.
	public int GetLevelExp(int newLvl)
	{
		return (int)GetMaxEXPForLevel(newLvl);
	}

	// The experience of all levels below lvl.
	public int GetLevelSumExp(int lvl)
	{
		int sum = 0;
		for (int i = 1; i < lvl; i++)
		{
			sum += (int)GetMaxEXPForLevel(i);
		}
		return sum;
	}

	private static int MaxTableLevel()
	{
		return StaticLead_level.Instance().allID.Length;
	}

	private int GetMaxLevel()
	{
		int max = MaxTableLevel();
		HeroData main = HeroManager.instance != null ? HeroManager.instance.getMainHero() : null;
		if (bIsGeneral && main != null && main != this && main.level < max)
		{
			max = main.level;
		}
		return max;
	}

	private void CheckLevelUp()
	{
		int oldLevel = m_level;
		int max = GetMaxLevel();
		while (m_level < max && m_exp >= expByNextLv)
		{
			m_exp -= expByNextLv;
			m_level++;
		}
		if (m_level >= max && m_exp > expByNextLv)
		{
			m_exp = expByNextLv;
		}
		if (m_level != oldLevel)
		{
			OnLevelChanged();
		}
	}

	// The level and experience addExp more would give, up to the table's top level.
	public void ComputeLevelUp(int addExp, out int newLvl, out int newExp)
	{
		int max = MaxTableLevel();
		float e = m_exp + addExp;
		newLvl = m_level;
		while (newLvl < max && e >= GetMaxEXPForLevel(newLvl))
		{
			e -= GetMaxEXPForLevel(newLvl);
			newLvl++;
		}
		if (newLvl >= max && e > GetMaxEXPForLevel(newLvl))
		{
			e = GetMaxEXPForLevel(newLvl);
		}
		newExp = (int)e;
	}

	public void LevelUp(int newLvl, int newExp = 0)
	{
		int oldLevel = m_level;
		m_level = newLvl;
		m_exp = newExp;
		if (m_level != oldLevel)
		{
			OnLevelChanged();
		}
	}

	private void OnLevelChanged()
	{
		refreshProperty();
		refreshCurProperty();
		if (IsLocalMainHero())
		{
			if (eventOnLevel != null)
			{
				eventOnLevel(m_level);
			}
			HeroManager.instance.bIsFightGeneralLevelStateDirty = true;
			HeroManager.instance.RefreshGeneralExp();
		}
	}

	// Called with the new level each time the main hero levels up.
	public void LoginEventOnLevel(Action<int> method)
	{
		eventOnLevel += method;
	}

	// Called with the new fight value each time it changes.
	public void LoginEventOnFight(Action<int> method)
	{
		eventOnFight += method;
	}
	#endregion

	private bool IsLocalMainHero()
	{
		return HeroManager.instance != null && HeroManager.instance.getMainHero() == this;
	}

	#region stats
	public void addPro2Dict(int type, float value)
	{
		proMaxNum[type] = value;
	}

	public override float getMaxPro(int type)
	{
		ObscuredFloat value;
		return proMaxNum.TryGetValue(type, out value) ? (float)value : 0f;
	}

	public override float getCurPro(int type)
	{
		ObscuredFloat value;
		return proCurNum.TryGetValue(type, out value) ? (float)value : 0f;
	}

	public override void setCurPro(int type, float value)
	{
		proCurNum[type] = value;
	}

	public override void setMaxPro(int type, float value)
	{
		proMaxNum[type] = value;
	}

	public float getAttackSpeed()
	{
		float speed = m_property.getPro((int)GlobalDef.ProType.PRO_SPEED_ACK);
		return speed > 0f ? speed : 1f;
	}

	// Table stats, raised per level above 1 by their growth columns, then flat bonuses (equipment, training,
	// collected generals, pills, buffs), then percent bonuses.
	public override void refreshProperty()
	{
		m_property.parseData(templateID, m_level);
		proMaxNum.Clear();
		for (int i = 0; i < (int)GlobalDef.ProType.PRO_MAX_TYPE; i++)
		{
			addPro2Dict(i, m_property.getPro(i));
		}
		int up = m_level - 1;
		addPro2Dict((int)GlobalDef.ProType.PRO_ATTACK, getMaxPro((int)GlobalDef.ProType.PRO_ATTACK) + m_property.getPro((int)GlobalDef.ProType.PRO_ATT_GROW) * up);
		addPro2Dict((int)GlobalDef.ProType.PRO_DEFANCE, getMaxPro((int)GlobalDef.ProType.PRO_DEFANCE) + m_property.getPro((int)GlobalDef.ProType.PRO_DEF_GROW) * up);
		addPro2Dict((int)GlobalDef.ProType.PRO_HP, getMaxPro((int)GlobalDef.ProType.PRO_HP) + m_property.getPro((int)GlobalDef.ProType.PRO_HP_GROW) * up);
		addPro2Dict((int)GlobalDef.ProType.PRO_SPEED_ACK, getAttackSpeed());

		proAddNum.Clear();
		proAddPercent.Clear();
		foreach (EquipmentItem item in equipmentList.GetEquipment())
		{
			addEffectProNum((int)GlobalDef.ProType.PRO_ATTACK, item.GetPro(GlobalDef.ProType.PRO_ATTACK));
			addEffectProNum((int)GlobalDef.ProType.PRO_DEFANCE, item.GetPro(GlobalDef.ProType.PRO_DEFANCE));
			addEffectProNum((int)GlobalDef.ProType.PRO_HP, item.GetPro(GlobalDef.ProType.PRO_HP));
		}
		if (IsLocalMainHero())
		{
			ObscuredInt[] trainLevels = UserData.instance.TrainSkillLevel;
			for (int i = 0; i < trainLevels.Length; i++)
			{
				TrainData train = TrainData.GetData(i);
				addEffectProNum(train.propertyID, train.getPropertyValue(trainLevels[i]));
			}
		}
		refreshLieutCar();
		refreshPotion();
		refreshBufEffect();

		for (int i = 0; i < (int)GlobalDef.ProType.PRO_MAX_TYPE; i++)
		{
			if (proAddNum.ContainsKey(i))
			{
				proMaxNum[i] = getMaxPro(i) + proAddNum[i];
			}
			if (proAddPercent.ContainsKey(i))
			{
				proMaxNum[i] = getMaxPro(i) * (1f + proAddPercent[i]);
			}
		}
		calcFight();
	}

	// Full health and the rest: every current stat back to its maximum.
	public override void refreshCurProperty()
	{
		proCurNum.Clear();
		foreach (KeyValuePair<int, ObscuredFloat> kv in proMaxNum)
		{
			proCurNum[kv.Key] = kv.Value;
		}
	}

	private static int ProOf(GlobalDef.NewHeroProperty p)
	{
		switch (p)
		{
		case GlobalDef.NewHeroProperty.PRO_ATTACK_INIT:
			return (int)GlobalDef.ProType.PRO_ATTACK;
		case GlobalDef.NewHeroProperty.PRO_DEF_INIT:
			return (int)GlobalDef.ProType.PRO_DEFANCE;
		}
		return (int)GlobalDef.ProType.PRO_HP;
	}

	// Bonuses of the collected generals: the main hero gets Xiahou Dun's, a general those of its type and camp.
	// Their attack part is extra damage (GetLieutCardDamage), the rest raises the stats.
	public virtual void refreshLieutCar()
	{
		Dictionary<GlobalDef.NewHeroProperty, float> props = IsLocalMainHero()
			? LieutCardManager.instance.GetPropByXHD()
			: LieutCardManager.instance.GetProp((GlobalDef.HeroType)heroType, (GlobalDef.CampType)camp);
		m_lieutDamage = 0f;
		foreach (KeyValuePair<GlobalDef.NewHeroProperty, float> kv in props)
		{
			if (kv.Key == GlobalDef.NewHeroProperty.PRO_ATTACK_INIT)
			{
				m_lieutDamage += kv.Value;
			}
			else
			{
				addEffectProNum(ProOf(kv.Key), kv.Value);
			}
		}
	}

	public float GetLieutCardDamage()
	{
		return m_lieutDamage;
	}

	// The skill buttons hear buffs that change how skills are used.
	public void LoginEventForBuff(Action<BufferEvent> onAdd, Action<BufferEvent> onRemove)
	{
		m_bufferController.eventAddBuff += onAdd;
		m_bufferController.eventRemoveBuff += onRemove;
	}

	public void LogoutEventForBuff(Action<BufferEvent> onAdd, Action<BufferEvent> onRemove)
	{
		m_bufferController.eventAddBuff -= onAdd;
		m_bufferController.eventRemoveBuff -= onRemove;
	}

	// The pills the player has taken raise the main hero's attack, defence and health.
	public virtual void refreshPotion()
	{
		if (!IsLocalMainHero())
		{
			return;
		}
		foreach (KeyValuePair<GlobalDef.NewHeroProperty, int> kv in UserData.instance.GetAddProDict())
		{
			addEffectProNum(ProOf(kv.Key), kv.Value);
		}
	}

	public static int CalcFight(float attack, float defence, float hp)
	{
		return (int)(attack * 2f + defence * 2f + hp * 0.2f);
	}

	public long calcFight()
	{
		long fight = CalcFight(getMaxPro((int)GlobalDef.ProType.PRO_ATTACK), getMaxPro((int)GlobalDef.ProType.PRO_DEFANCE), getMaxPro((int)GlobalDef.ProType.PRO_HP));
		if (fight != m_fight)
		{
			m_fight = fight;
			if (eventOnFight != null)
			{
				eventOnFight((int)fight);
			}
		}
		return fight;
	}
	#endregion

	#region saved form
	public LocalHeroData localHeroData()
	{
		LocalHeroData data = new LocalHeroData();
		data.templateID = templateID;
		data.level = m_level;
		data.exp = (int)m_exp;
		foreach (EquipmentItem item in equipmentList.GetEquipment())
		{
			data.equips.Add(new LocalEquipData(item.templateID, item.enhanceLevel, item.exp, item.stepLevel));
		}
		return data;
	}

	// The main hero's skills are the ones HeroSkillDataSource has equipped.
	public void parseHeroLocalData(LocalHeroData data)
	{
		m_level = data.level;
		m_exp = data.exp;
		equipmentList.Clear();
		foreach (LocalEquipData equip in data.equips)
		{
			equipmentList.Put(new EquipmentItem(equip));
		}
		skillMrg.InitHeroSkillList();
		refreshProperty();
		refreshCurProperty();
	}

	public LocalGeneralData localGeneralData()
	{
		LocalGeneralData data = new LocalGeneralData();
		data.guid = guid;
		data.templateID = templateID;
		data.level = m_level;
		data.exp = (int)m_exp;
		data.isExpedition = isExpedition;
		data.topskilllevel = topskilllevel;
		foreach (SkillItem skill in skillMrg.skills)
		{
			data.skills.Add(skill.templateID);
		}
		return data;
	}

	public void parseGeneralLocalData(LocalGeneralData data)
	{
		guid = data.guid;
		m_level = data.level;
		m_exp = data.exp;
		isExpedition = data.isExpedition;
		topskilllevel = data.topskilllevel;
		skillMrg.Clear();
		foreach (int id in data.skills)
		{
			skillMrg.Add(id);
		}
		refreshProperty();
		refreshCurProperty();
	}
	#endregion

	// The pieces a hero wears, one per slot (GlobalDef.EquipmentTpye).
	public class EquipList
	{
		private HeroData owner;
		private Dictionary<GlobalDef.EquipmentTpye, EquipmentItem> items = new Dictionary<GlobalDef.EquipmentTpye, EquipmentItem>();

		public EquipList(HeroData hero)
		{
			owner = hero;
		}

		public void Clear()
		{
			items.Clear();
		}

		public void Put(EquipmentItem item)
		{
			items[item.e_Type] = item;
		}

		public List<EquipmentItem> GetEquipment()
		{
			return new List<EquipmentItem>(items.Values);
		}

		public long GetFight()
		{
			long fight = 0;
			foreach (EquipmentItem item in items.Values)
			{
				fight += item.CalcEquipFighting();
			}
			return fight;
		}

		public EquipmentItem GetItemByType(GlobalDef.EquipmentTpye tp)
		{
			EquipmentItem item;
			items.TryGetValue(tp, out item);
			return item;
		}

		public bool HasId(int id)
		{
			foreach (EquipmentItem item in items.Values)
			{
				if (item.templateID == id)
				{
					return true;
				}
			}
			return false;
		}

		public void Refresh()
		{
			owner.refreshProperty();
		}

		// Wears item in its slot and returns the piece it replaces (null for an empty slot). On the player's
		// main hero the new piece leaves the equipment bag and, with bOldToBag, the replaced one goes into it;
		// without it the replaced piece is dropped (a trial piece going back).
		public EquipmentItem SwitchItem(EquipmentItem item, bool bOldToBag = true)
		{
			EquipmentItem old = GetItemByType(item.e_Type);
			Put(item);
			Refresh();
			if (owner.IsLocalMainHero())
			{
				HeroManager.isRefreshEquipListState = true;
				EquipmentBag bag = BagManager.instance.getEquipmentBag();
				bag.RemoveItem(item);
				if (bOldToBag && old != null)
				{
					bag.AddItem(old);
				}
			}
			return old;
		}
	}
}

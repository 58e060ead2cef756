// The GlobalDef enums and constants that EnumDef.cs lacks, with the values their callers need.
public static partial class GlobalDef
{
	// Reward and item type codes, as in mail, activity, gift bag and VIP rewards (GlobalFunc.createItemByType):
	// 1 equipment, 2 material, 3 potion, 4 diamond, 5 hero, 8 gold, 16 fashion.
	public const int UD_PRICE_TYPE_NODEAL = 0;
	public const int UD_PRICE_TYPE_EQUIPMENT = 1;
	public const int UD_PRICE_TYPE_MATERIAL = 2;
	public const int UD_PRICE_TYPE_POTION = 3;
	public const int UD_PRICE_TYPE_MONEY = 4;	// the item picks the money: 1 gold, 2 diamond
	public const int UD_PRICE_TYPE_GENERALHERO = 5;
	public const int UD_PRICE_TYPE_HEAD = 6;
	public const int UD_PRICE_TYPE_VIPHEAD = 7;
	public const int UD_PRICE_TYPE_DRUG = 9;
	public const int UD_PRICE_TYPE_ITEM = 10;
	public const int UD_PRICE_TYPE_BAR = 11;
	public const int UD_PRICE_TYPE_GACHA = 12;
	public const int UD_PRICE_TYPE_HEADDRESS = 16;
	public const int UD_PRICE_TYPE_STONE = 19;

	public enum MoneyType { MONEY_GOLD = 1, MONEY_DIAMOND, MONEY_TYPE_PVPMONEY, MONEY_JIEJI, STAMINA }
	public enum PriceType { Coin = MoneyType.MONEY_GOLD, PayGem = MoneyType.MONEY_DIAMOND }
	public enum ItemType { ITEM_EQUIPMENT = 1, ITEM_DIAMOND = 4, ITEM_HERO = 5, ITEM_GOLD = 8 }
	// Cookie is the bag potion rewards go to, the potion (medicine) bag.
	public enum BagType { Equipment = 1, Material = 2, PotionItem = 3, Cookie = 3, Diamond = 4, HERO = 5, Coin = 8 }
	public enum GoodsType { GT_EQUIP = 1, GT_MATERIAL = 2, GT_POTION = 3 }
	// Drops on the field; 0 is food (ItemBox.IsFood), boxes carry the reward type codes.
	public enum enItemType { DRINK = 0, DIAMOND = 4, COIN = 8, SP = 9 }
	public enum AWARD_TYPE { AT_EQUIPMENT = 1, AT_TRIM, AT_CHEST, AT_CURRENCY_DIAMOND, AT_CHARACTER, AT_EXP, AT_ARENAHONOUR, AT_CURRENCY_GOLD }
	public enum ActivityTypeID { CHARGE_ID = 0, CONSUME_ID, BUY_ID, LOTTERY_ID, INTENSIFY_ID, TRAIN_ID, MPOWERMENT_ID, DRAWLIEUTENANT_ID, ENDLESS_MODE_ID, FIRSTCHARGE = 10, SPECIAL_LOTTERY_ID }
	public enum RewordType { STAGE_DROP, VIP_LEVELUP, STAR_REWORD, ACHIEVEMENT_REWORD, MAIL_GET, ACTIVITY_REWORD, DAILYTASK_REWORD, FORTRESS_REWORD, SIGN_REWORD, MONTH_CARD_DAILY, FOREVER_CARD_DAILY }
	public enum DiamondCardType { MONTH = 1, FOREVER }
	// The shop lists (SHORTMSG, PREFERENTIAL) and the shop kinds of ShopManager.GetShopKind (0 operator SMS, 1 third party, 2 both).
	public enum ShopIndex { SHORTMSG = 0, PREFERENTIAL = 1, MY_CHINA_MOBILE = 0, MY_TALRALIA_SMALL_1 = 1, MY_TALRALIA_SMALL_2 = 2 }
	public enum PayChannels { PAY_CHANNEL_SHORTMESSAGE = 0 }	// index into ShopManager.PayTypes
	public enum LevelType { Normal, Stage, TimeLimit, Defend, Escort, Barrack, Rescue, Endless, Arena, Plunder, Arcade }
	public enum BuildType { Barrack = 1, Parclose, Gate, Castle, TowerBase }
	public enum DungeonDiffType { NORAML, SPECIAL }
	public enum DungeonCollectionType { GOLD = 1, DIAMOND, MATERIAL }
	public enum DungeonCollectionInfoType { GET_INFO = 1, GET_AWARD }
	// Table column hero_type: 0 is the main hero (blade), 1-5 the generals' weapons in the same order.
	public enum EquipNeedRoleType { E_KNIFE, E_TWOKNIFE, E_LONGKNIFE, E_LONGWEAPON, E_LONGDISTANCE, E_MAGE }
	public enum HeroType { Assassin = 1, BraveWarrior, Spear, Archer, Adviser }
	public enum CampType { Wei = 1, Shu, Wu, Qun }
	// Targets 1-5 are the hero types and 8-11 the camps (camp + 7).
	public enum LieutPropTarget { XiaoHD = 6 }
	public enum EquipmentTpye { E_WEAPON = 1, E_BODY, E_LEG, E_HAND, E_BOOT, E_JEWELRY }
	public enum ProType
	{
		PRO_ATTACK, PRO_DEFANCE, PRO_HP, PRO_MP, PRO_HP_SPEED, PRO_MP_SPEED, PRO_HP_ABSORB,
		PRO_EXP_ADDVALUE, PRO_ITEM_ADDVALUE, PRO_MP_PAY_ADDVALUE, PRO_MP_ABSORB,
		PRO_FLAME_VALUE, PRO_ICE_VALUE, PRO_DARK_VALUE, PRO_THUNDER_VALUE, PRO_SKILL_VALUE,
		PRO_HIT, PRO_ENDURE, PRO_CRIT, PRO_DODGE, PRO_ATT_GROW, PRO_DEF_GROW, PRO_HP_GROW,
		PRO_SPEED_ACK, PRO_MOV_SPEED, PRO_WALK_SPEED, PRO_PARRY,
		PRO_MAX_TYPE
	}
	public enum HeroProties
	{
		HERO_ATTACK = ProType.PRO_ATTACK, HERO_DEFENCE = ProType.PRO_DEFANCE, HERO_HP = ProType.PRO_HP,
		HERO_HITOR = ProType.PRO_HIT, HERO_CRITICAL = ProType.PRO_CRIT, HERO_DODGE = ProType.PRO_DODGE
	}
	public enum NewHeroProperty { PRO_HP, PRO_ATTACK_INIT, PRO_DEF_INIT }
	public enum SwitchType { SOUND, BACKGROUND_SOUND, SCREEN_QUALITY }
	public enum FunctionUse { ENDLESS = 0x10 }	// bits of UserData.functionUse; 0x08 is the daily task screen
	public enum GlobalMedicineDef { GLOBAL_MEDICINE_MAX = 3 }
	public enum AchievementType { }
	public enum GesturesType { }

	public static class Score
	{
		public const int No = 0;	// a dungeon without stars
	}
}

using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
#if UNITY_IOS
#endif
public class VipDataManager : MonoBehaviour
{

  public bool isVip;
  public bool isDrawed;
  public bool showReward;

  public static VipDataManager instance
  {
    get
    {
      return MonoInstancePool.getInstance<VipDataManager> ();
    }
  }
  public static VipDataManager getInstance ()
  {
    return instance;
  }


  public static csvDataParent staticData
  {
    get
    {
      if (TextDataManager.IsCurrentLanguageTW())
        return StaticVip_TW.Instance ();
      else
        return StaticVip.Instance ();
    }
  }

  // Use this for initialization
  void Start ()
  {

  }

  void OnDestroy ()
  {
    
  }

  public void addReward (int vipLevel)
  {
    this.isDrawed = true;
    showReward = true;
    List<VipReward> vipReward = new List<VipReward> ();
    VipReward reward1 = new VipReward ();
    reward1.item = staticData.getInt (vipLevel, "reward1");
    reward1.type = staticData.getInt (vipLevel, "type1");
    reward1.number = staticData.getInt (vipLevel, "num1");
    vipReward.Add (reward1);
    VipReward reward2 = new VipReward ();
    reward2.item = staticData.getInt (vipLevel, "reward2");
    reward2.type = staticData.getInt (vipLevel, "type2");
    reward2.number = staticData.getInt (vipLevel, "num2");
    vipReward.Add (reward2);
    VipReward reward3 = new VipReward ();
    reward3.item = staticData.getInt (vipLevel, "reward3");
    reward3.type = staticData.getInt (vipLevel, "type3");
    reward3.number = staticData.getInt (vipLevel, "num3");
    vipReward.Add (reward3);
    PlayerPrefsX.SetInt ("draw_vip_" + vipLevel, 2);
    this.draw (vipReward);
  }

  // 當鑽石購買VIP時，更新狀態
  public void showBuyVipSuccess ()
  {
    // 如果vipLevelUp有增加(大於0)，表示有成功購買
    if (UserData.instance.vipLevelUpNumber > 0) {
      // 更新相關狀態
      UserData.instance.isVipUp = false;
      this.showTip ();
    }
  }

  private void btnClick ()
  {
    UnityEngine.Debug.Log ("OK");
    Invoke ("showTip", 0.5f);
  }

  private void showTip ()
  {
    int level = UserData.instance.vipLevelUpNumber;
    UnityEngine.Debug.Log ("show vip level up number" + level);
    int currentLevel = (int)UserData.instance.vipLevel;
    if (level - 1 > 0) {
      UserData.instance.vipLevelUpNumber = level - 1;
      UITipManager.instance.showVipTip (currentLevel - level + 1, btnClick);
    } else {
      UserData.instance.vipLevelUpNumber = level - 1;
      UITipManager.instance.showVipTip (currentLevel - level + 1, null);
    }
  }

  public void draw (List<VipReward> vipReward)
  {
    for (int i = 0; i < vipReward.Count; i++) {
      if (vipReward [i].type == GlobalDef.UD_PRICE_TYPE_MONEY) {
        AndroidScript.instance.onReward (vipReward [i].number.ToString (), GlobalDef.RewordType.VIP_LEVELUP, vipReward [i].item.ToString ());
        Debug.Log ("onReward: VIP!!!!");

        UDStatistics.DataKey dataKey = UDStatistics.DataKey.GoldByOther;
        if (vipReward [i].item == 2) {
          dataKey = UDStatistics.DataKey.GemByOther;
        }
        UserData.instance.addMoney (vipReward [i].item, vipReward [i].number, dataKey);
      } else if (vipReward [i].type == GlobalDef.UD_PRICE_TYPE_GENERALHERO) {
        MonoInstancePool.getInstance<HeroManager> ().DrawOneGeneral (vipReward [i].item);
        MonoInstancePool.getInstance<HeroManager> ().saveGeneralHero ();
      } 
      else if (vipReward [i].type == GlobalDef.UD_PRICE_TYPE_HEADDRESS) 
      {
        FashionManager.instance.DoGet (vipReward [i].item);
        FashionManager.instance.DoDress (vipReward [i].item);
        if (PlayerUI.Instance != null) {
          PlayerUI.Instance.initRes ();
        }
      }
      else {
        int id = vipReward [i].item;
        BaseItem item = GlobalFunc.createItemByType (vipReward [i].type, id);
        item.haveNum = vipReward [i].number;
        if (vipReward [i].type == GlobalDef.UD_PRICE_TYPE_EQUIPMENT) {
          EquipmentBag bag = BagManager.instance.getEquipmentBag ();
          bag.AddItem (item as EquipmentItem);
        } else {
          // 若是個別背包，加入到個別背包當中

          BagStruct bag = MonoInstancePool.getInstance<BagManager> ().getBagByType (vipReward [i].type);

          bag.addItem (item, UDStatistics.DataKey.ItemByOther);
        }
        // 連結背包管理者
        BagManager.instance.saveByType (vipReward [i].type);
      }
    }
  }

  public void setIsVip (bool b)
  {
    this.isVip = b;
  }

  private string getItemLabelName (int item, int type)
  {
    string label = string.Empty;
    switch (type) {
      case GlobalDef.UD_PRICE_TYPE_HEAD:
        break;
      case GlobalDef.UD_PRICE_TYPE_EQUIPMENT:
        label = TextDataManager.GetStrFromStaticData (StaticEquipment.Instance (), item, "name");
        break;
      case GlobalDef.UD_PRICE_TYPE_VIPHEAD:
        break;
      case GlobalDef.UD_PRICE_TYPE_DRUG:
        break;
      case GlobalDef.UD_PRICE_TYPE_MONEY:

        if (item == (int)UDStatistics.MoneyItemID.Gold) {
          label = TextDataManager.GetText ("UI_TEXT_ITEM_NAME_GOLD");
        } else {
          label = TextDataManager.GetText ("UI_TEXT_ITEM_NAME_DIAMOND");
        }
        break;
      case GlobalDef.UD_PRICE_TYPE_GENERALHERO:
        label = TextDataManager.GetStrFromStaticData (StaticHero.Instance (), item, "name");
        break;
      case GlobalDef.UD_PRICE_TYPE_ITEM:
        break;
      case GlobalDef.UD_PRICE_TYPE_BAR:
        break;
      case GlobalDef.UD_PRICE_TYPE_MATERIAL:
        label = StaticMaterial.Instance ().getStr (item, "name");
        break;
      case GlobalDef.UD_PRICE_TYPE_NODEAL:
        break;
      case GlobalDef.UD_PRICE_TYPE_POTION:
        label = TextDataManager.GetStrFromStaticData (StaticPotion.Instance (), item, "name");
        break;
      case GlobalDef.UD_PRICE_TYPE_GACHA:
        break;
      case GlobalDef.UD_PRICE_TYPE_STONE:
        break;
      case GlobalDef.UD_PRICE_TYPE_HEADDRESS:
        label = TextDataManager.GetStrFromStaticData (StaticFashion.Instance (), item, "name");
        break;
    }
    return label;
  }

  private string getItemSpriteName (int item, int type)
  {
    string name = string.Empty;
    switch (type) {
      case GlobalDef.UD_PRICE_TYPE_HEAD:
        break;
      case GlobalDef.UD_PRICE_TYPE_EQUIPMENT:
        name = StaticEquipment.Instance ().getStr (item, "icon");
        break;
      case GlobalDef.UD_PRICE_TYPE_VIPHEAD:
        break;
      case GlobalDef.UD_PRICE_TYPE_DRUG:
        break;
      case GlobalDef.UD_PRICE_TYPE_MONEY:

        if (item == (int)UDStatistics.MoneyItemID.Gold) {
          name = "shop_02";
        } else {
          name = "shop_08";
        }
        break;
      case GlobalDef.UD_PRICE_TYPE_GENERALHERO:
        name = StaticHero.Instance ().getStr (item, "icon");
        break;
      case GlobalDef.UD_PRICE_TYPE_ITEM:
        break;
      case GlobalDef.UD_PRICE_TYPE_BAR:
        break;
      case GlobalDef.UD_PRICE_TYPE_MATERIAL:
        name = StaticMaterial.Instance ().getStr (item, "icon"); ;
        break;
      case GlobalDef.UD_PRICE_TYPE_NODEAL:
        break;
      case GlobalDef.UD_PRICE_TYPE_POTION:
        name = StaticPotion.Instance ().getStr (item, "icon");
        break;
      case GlobalDef.UD_PRICE_TYPE_GACHA:
        break;
      case GlobalDef.UD_PRICE_TYPE_HEADDRESS:
        name = StaticFashion.Instance ().getStr (item, "icon1");
        break;
      case GlobalDef.UD_PRICE_TYPE_STONE:
        break;
    }
    return name;
  }


  public int GetMaterialBonus ()
  {
    int currentLevel = (int)MonoInstancePool.getInstance<UserData>().vipLevel;
    int bonus = 0;

    if ( currentLevel >= 6 ) {
        bonus = 50;
    } else if (currentLevel >= 4 ) {
        bonus = 20;
    } else if (currentLevel >= 3 ) {
        bonus = 10;
    }
    return bonus;
  }

  // 取得Vip金幣掉落加成
  public bool GetDropGoldBonus ()
  {
    return (int)UserData.instance.vipLevel >= 4;
  }

  // 取得Vip券掉落加成
  public bool GetDropDiamondBonus ()
  {
    return (int)UserData.instance.vipLevel >= 7;
  }

  public static int GetHeadIcon (int _vipLevel)
  {
    return staticData.getInt (_vipLevel, "icon");
  }

  public static int GetHeadFrame (int _vipLevel)
  {
    return staticData.getInt (_vipLevel, "icon_site");
  }

  public static int GetVipLevelByItemType (int _itemID, int _itemType)
  {
    int ret = -1;
    int vipCount = staticData.num ();
    string[, ] vipData = staticData.getDataArray ();
    for (int i = 0; i < vipCount; i ++) {
      int vipLevel = int.Parse (vipData [i, 0]);

      int type1 = staticData.getInt (vipLevel, "type1");
      int reward1 = staticData.getInt (vipLevel, "reward1");
      if (type1 == _itemType && _itemID == reward1) {
        ret = vipLevel;
        break;
      }

      int type2 = staticData.getInt (vipLevel, "type2");
      int reward2 = staticData.getInt (vipLevel, "reward2");
      if (type2 == _itemType && _itemID == reward2) {
        ret = vipLevel;
        break;
      }

      int type3 = staticData.getInt (vipLevel, "type3");
      int reward3 = staticData.getInt (vipLevel, "reward3");
      if (type3 == _itemType && _itemID == reward3) {
        ret = vipLevel;
        break;
      }
    }
    return ret;

  }
}

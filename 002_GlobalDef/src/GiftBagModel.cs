/*
 * A_Gift describes one reward entry (type code, id, count). It can produce a name, an icon and a
 * result-window item, and Run grants it to the player by type. GiftBagModel is a shop item whose
 * gifts come from a server item list. Its Run applies a purchase: VIP experience and the
 * first-charge award when paid with money, a stored buy count of zero, removal from
 * GiftBagDataManager, then each gift unless it is a level gift. CanBuy reads the same per-id key,
 * and a missing key means the bag can still be bought.
 */
using UnityEngine;
using System.Collections.Generic;
using LitJson;

public class A_Gift
{
    //礼包内容

    public int itemType;
    public int itemId;
    public int itemCount;
    public int addition;
    public A_Gift(int type, int id, int count, int addition = 0)
    {
        this.itemType = type;
        this.itemId = id;
        this.itemCount = count;
        this.addition = addition;
    }


    public string GetIcon()
    {
        return GlobalFunc.GetIconByType(itemType, itemId);

    }

    /// <summary>
    /// Hides object.GetType; called through an object-typed reference, GetType returns the runtime
    /// Type instead.
    /// </summary>
    public GlobalDef.ItemType GetType()
    {
        return (GlobalDef.ItemType)itemType;
    }

    public string GetName()
    {
        // Codes follow the tables queried: 1 equipment, 2 material, 3 potion, 4 diamond, 5 hero, 8
        // gold; any other code gives an empty name.
        switch (itemType)
        {
            case 1:
                return TextDataManager.GetStrFromStaticData(StaticEquipment.Instance(), itemId, "name");
            case 2:
                return TextDataManager.GetStrFromStaticData(StaticMaterial.Instance(), itemId, "name");
            case 4:
                return TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND");
            case 5:
                return TextDataManager.GetStrFromStaticData(StaticHero.Instance(), itemId, "name");
            case 8:
                return TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD");
            case 3:
                return TextDataManager.GetStrFromStaticData(StaticPotion.Instance(), itemId, "name");
        }
        return string.Empty;
    }

    public SuccessItem GetSuccessItem()
    {
        // Heroes and equipment choose their own atlas; every other type uses the SuccessItem
        // default.
        if (itemType == (int)GlobalDef.ItemType.ITEM_HERO)
        {
            return new SuccessItem(GetIcon(), GetName(), itemCount, SuccessItem.AtlasType.Hero);
        }
        else if (itemType == (int)GlobalDef.ItemType.ITEM_EQUIPMENT)
        {
            return new SuccessItem(GetIcon(), GetName(), itemCount, SuccessItem.AtlasType.Equipment);
        }
        else
        {
            return new SuccessItem(GetIcon(), GetName(), itemCount);
        }
    }

    public void Run()
    {
        // Gold (8) and diamonds (4) add money, a hero (5) is drawn by id with the count ignored,
        // and potions (3) add by count. Anything else builds an item with haveNum set to the
        // count: equipment goes to the equipment bag, others to the bag for their type, and that
        // bag is saved.
        switch (itemType)
        {
            case 8:
                UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_GOLD, itemCount, UDStatistics.DataKey.GoldByOther);
                break;
            case 4:
                UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND, itemCount, UDStatistics.DataKey.GemByOther);
                break;
            case 5:
                MonoInstancePool.getInstance<HeroManager>(true, null).DrawOneGeneral(itemId);
                MonoInstancePool.getInstance<HeroManager>(true, null).saveGeneralHero();
                break;
            case 3:
                UserData.instance.AddMedicineByID(itemId, itemCount);
                UserData.instance.SaveMedicineData();
                break;
            default:
                BaseItem baseItem = GlobalFunc.createItemByType(itemType, itemId);
                baseItem.haveNum = itemCount;
                if (itemType == (int)GlobalDef.ItemType.ITEM_EQUIPMENT)
                {
                    EquipmentBag eBag = BagManager.instance.getEquipmentBag();
                    eBag.AddItem(baseItem as EquipmentItem);
                }
                else
                {
                    BagStruct bag = MonoInstancePool.getInstance<BagManager>(true, null).getBagByType(itemType);
                    bag.addItem(baseItem, UDStatistics.DataKey.ItemByOther);
                }
                BagManager.instance.saveByType(itemType);
                break;
        }
    }
}

public class GiftBagModel : ShopItem
{
    //------------------------------------------------------------------
    public bool bShowInMap = false;//是否显示在街市的随机小广告库
    public bool bShowLight = false;//是否闪光
    public List<A_Gift> Gifts = new List<A_Gift>();

    public GiftBagType bagType = GiftBagType.ItemBonus;

    public void GetGifts(List<VitServer.Item> datas)
    {
        // Appends to Gifts, so calling this twice duplicates every entry.
        for (int i = 0, j = datas.Count; i < j;i++ )
        {
            A_Gift gift = new A_Gift(datas[i].type, datas[i].item, datas[i].number);
            Gifts.Add(gift);
        }
    }

    public override SuccessItem[] GetShowItems()
    {
        List<SuccessItem> items = new List<SuccessItem>();
        foreach (var item in Gifts)
        {
            items.Add(item.GetSuccessItem());
        }
        Debug.Log("ItemList count " + items.Count);
        return items.ToArray();
    }

    public override void Run( )
    {
        // Reset before the payment check, so it is cleared even for bags not paid with money.
        bGetFirstChargeGift = false;		//重置首冲礼包状态
        if (IsPayUseMoney())
        {
            UserData.instance.addVipExp((int)vipExp);
            RunFirstChargeAward();//完成附加首冲的奖励
        }
        string key = UserDataDef.UserProName[49];
        // Storing 0 under key plus id makes CanBuy return false from now on, so each bag sells
        // once.
        PlayerPrefsX.SetInt(key + id, 0);
		GiftBagDataManager.instance.Remove((int)id);
        // Level gifts stop here, skipping the gift grants, the icon refresh, the dirty flag and
        // BuyAutoGiftSuccess.
        if (bagType == GiftBagType.LevelGift)
            return;
        foreach (var item in Gifts)
        {
            item.Run();
        }

        MainMenuManager.instance.refreshGiftIcon();		//刷新街市右上角图标
        ShopManager.instance.isDirty = true;
        ShopManager.instance.BuyAutoGiftSuccess(cocospay);
    }

    public override bool CanBuy()
    {
        // With no saved key the count defaults to 1, so a new bag can be bought; after Run stores
        // 0 it cannot.
        int buyCount = 1;
        string key = UserDataDef.UserProName[49];
        if (PlayerPrefsX.hasKey(key + id))
        {
            buyCount = PlayerPrefsX.GetInt(key + id);
        }
        return buyCount > 0;

    }
}

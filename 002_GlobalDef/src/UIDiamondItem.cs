/*
 * Fills one shop tile for a shop item id with its daily limit, icon, price in real money or
 * in-game currency, description and mark. It also stores the item id, cost and currency flags on
 * the UIBaseItem base and wires the buy button to base.ClickBuy.
 */
using UnityEngine;


public class UIDiamondItem : UIBaseItem
{
    [SerializeField] private UIAtlas shopAtlas;
    [SerializeField] private UIAtlas iconAtlas;

    public UISprite ItemIcon;
	
	public UISprite CostTypeIcon;
	public UILabel LabelCost;
	public UILabel LabelCount;
	public UILabel TypeRMB;
	public GameObject discountsObj;
	public UILabel LabelOriginalPrice;
	public UILabel LabelCurPrice;
	
	public GameObject ButtonBuy;
	public GameObject ButtonPayType;
	public GameObject ButtonNormalBuy;
	public GameObject ChoosePayTypeWindow;
	public GameObject ButtonBuy2;
	public UILabel LabelCost2;
	public UILabel TypeRMB2;
	public UISprite CostTypeIcon2;
	public GameObject starEffectObj;
	
	[SerializeField] private UILabel buyCount;
	[SerializeField] private GameObject soldOut;
	
	/// <summary>
	/// When true and the item has a mark, real-money prices show a struck-through original price
	/// next to the current one.
	/// </summary>
	private bool bUseDiscounts2Price = false;
	/// <summary>
	/// Icon sizes: 300x160 for shop art, 150x150 for items with potion data.
	/// </summary>
	private Vector2 shopItemSize = new Vector2(300, 160);
	private Vector2 iconItemSize = new Vector2(150, 150);
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void Awake()
	{
	}
	
	public override bool UpdateUI(int id, int index)
	{
		// The listener is reassigned on each call, replacing any earlier one. itemId is set before
		// the lookup, so both hold even when an unknown id returns false.
		UIEventListener.Get(ButtonBuy).onClick=OnClick;

		itemId = id;
		ShopItem goods = ShopManager.instance.GetItem(id);
		if(goods == null)
		{
			return false;
		}
		
		int dailyBoughtCount = ShopManager.instance.GetDailyBoughtCount(id);
		
		SafeGameObject.SetActiveSafe(buyCount.gameObject, (goods.itemMax > 0));
		if (soldOut)
		{
			// Applies only to limited items. With itemMax 5 and 5 bought it shows; with 2 bought
			// the label below gets 3 and 5.
			SafeGameObject.SetActiveSafe(soldOut, (goods.itemMax > 0) && (dailyBoughtCount >= goods.itemMax));
		}
		if (goods.itemMax > 0)
		{
			buyCount.text = string.Format(TextDataManager.GetText("UI_TEXT_DAILY_BUY_LIMIT"), goods.itemMax-dailyBoughtCount, goods.itemMax);
		}
		
		// Items that StaticPotion knows take their icon name from its data and use the icon atlas;
		// others use the shop icon in the shop atlas.
		bool r = StaticPotion.Instance().HasData((int)goods.itemId);
        if (r)
        {
            this.ItemIcon.atlas = iconAtlas;
            this.ItemIcon.spriteName = StaticPotion.Instance().getStr((int)goods.itemId, "icon");
            this.ItemIcon.width = (int)iconItemSize.x;
            this.ItemIcon.height = (int)iconItemSize.y;
        }
        else
        {
            this.ItemIcon.atlas = shopAtlas;
            this.ItemIcon.spriteName = goods.icon;
            this.ItemIcon.width = (int)shopItemSize.x;
            this.ItemIcon.height = (int)shopItemSize.y;
        }
		
		if (goods.IsPayUseMoney())
		{
			SafeGameObject.SetActiveSafe(LabelCost.gameObject, false);
			SafeGameObject.SetActiveSafe(TypeRMB.gameObject, true);
			// The channel check only swaps the price text key.
			if(ChannelMgr.GetInstance().IsCT())
			{
				SetRMBPrice((float)goods.cost, (float)goods.originalPrice, "UI_TEXT_RMB_BUY", goods.markType,goods.cocospay);
			}
			else
			{
				SetRMBPrice((float)goods.cost, (float)goods.originalPrice, "UI_TEXT_RMB", goods.markType,goods.cocospay);
			}	
		}
		else
		{			
			SafeGameObject.SetActiveSafe(TypeRMB.gameObject, false);
			SafeGameObject.SetActiveSafe(discountsObj.gameObject, false);
			SafeGameObject.SetActiveSafe(LabelCost.gameObject, true);
			
			int costCount = (int)goods.cost;
			// With a base cost of 20 and 2 bought today, the label shows 60.
			if ((int)goods.itemId == GlobalData.FUNCTION_EXP_MEDICINE_ID[0])
			{
				// 如果是素数丹，根据购买次数增加价格
				costCount = costCount * (dailyBoughtCount+1);
			}
			LabelCost.text = ""+costCount;
			CostTypeIcon.spriteName = ShopManager.instance.GetCostIcon(goods.costType);
		}
		
		LabelCount.text = goods.GetDesc();
		
		UpdateMark(goods.markType, goods.markTxt);
		
		bPayByDiamond = goods.costType == CostType.Diamond;
		bPayByGold = goods.costType == CostType.Gold;
		// costNum takes the base goods.cost, not the raised price shown for the first
		// FUNCTION_EXP_MEDICINE_ID entry.
		costNum = (int)goods.cost;
		
		return true;		
	}
	
	private string GetRMBPriceString(float curPrice, float originalPrice, string formatKey, int markType)
	{
		if (bUseDiscounts2Price && markType>0)
		{
			// The [s] tags strike the original price through, and the current price follows in the
			// same string.
			string origiPrice = "[s] "+string.Format(TextDataManager.GetText(formatKey), originalPrice)+" [/s]";
			return origiPrice+string.Format(TextDataManager.GetText(formatKey), curPrice);
		}
		else
		{
			return string.Format(TextDataManager.GetText(formatKey), curPrice);
		}
	}
	
	private void SetRMBPrice(float curPrice, float originalPrice, string formatKey, int markType,string cocospay)
	{
		// Discount mode shows the two-label discount group. Otherwise the single TypeRMB label
		// gets its text from GetPriceText using the item's cocospay value.
		if (bUseDiscounts2Price && markType>0)
		{
			SafeGameObject.SetActiveSafe(discountsObj.gameObject, true);
			SafeGameObject.SetActiveSafe(TypeRMB.gameObject, false);
			LabelOriginalPrice.text = "[s] "+string.Format(TextDataManager.GetText(formatKey), originalPrice)+" [/s]";
			LabelCurPrice.text = string.Format(TextDataManager.GetText(formatKey), curPrice);
		}
		else
		{
			SafeGameObject.SetActiveSafe(discountsObj.gameObject, false);
			SafeGameObject.SetActiveSafe(TypeRMB.gameObject, true);
			TypeRMB.text=TextDataManager.GetPriceText( cocospay, curPrice , formatKey);
		}
	}
	
	private void showChooseButton()
	{
		SafeGameObject.SetActiveSafe(this.ButtonPayType,true);
	}
	
	public void OnClick(GameObject go)
	{
		base.ClickBuy();
	}
	
	public void ChoosePayType()
	{
		UIChoosePayType ChoosePayTypeScript = ChoosePayTypeWindow.GetComponent<UIChoosePayType>();
		// Only hands this tile's item id to the pay-type window; it does not open or fill the
		// window.
		ChoosePayTypeScript.itemId = itemId;
	}
	
	public void ShowStarEffect()
	{
		// starEffectObj may be unassigned, in which case both effect methods do nothing.
		if((starEffectObj))
		{
			SafeGameObject.SetActiveSafe(starEffectObj,true);
		}
	}
	
	public void HideStarEffect()
	{
		if((starEffectObj))
		{
			SafeGameObject.SetActiveSafe(starEffectObj,false);
		}
	}
}

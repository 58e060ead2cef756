/*
 * Fills one reward cell from an A_Gift using one of two layouts: itemObj (Icon, Name, Count,
 * Stars) or heroObj (heroIcon, heroName, heroStars). UpdateUI sends ITEM_HERO gifts to UpdateHero
 * and every other type to UpdateItem. Each of those turns its own root on and the other off. Star
 * counts come from EquipmentItem or HeroItem data, looked up by the gift's itemId.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIItemGiftCell : UIBaseGiftCell
{

	public UISprite Icon;

	public UILabel Name;

	public UILabel Count;

	public UIAtlas AtlasHero;

	public UIAtlas AtlasItem;

	public UIAtlas AtlasEquip;

	public UISprite[] Stars;

	[SerializeField] private GameObject itemObj;

	[SerializeField] private GameObject heroObj;

	[SerializeField] private UISprite heroIcon;

	[SerializeField] private UILabel heroName;

	[SerializeField] private List<GameObject> heroStars = new List<GameObject>();

	void Start()
	{
	
	}

	void Update()
	{
	
	}

	public override void UpdateUI(A_Gift gift)
	{
        GlobalDef.ItemType type = (GlobalDef.ItemType)gift.GetType();
	
		switch (type)
		{
			case (GlobalDef.ItemType.ITEM_HERO):
                UpdateHero(gift);
			break;

			default:
                UpdateItem(gift);
			break;
		}
	}

    void UpdateItem(A_Gift gift)
    {
        SafeGameObject.SetActiveSafe(itemObj, true);
        SafeGameObject.SetActiveSafe(heroObj, false);
        GlobalDef.ItemType type = (GlobalDef.ItemType)gift.GetType();
        // Equipment sprites come from AtlasEquip and other non-hero types from AtlasItem, so the
        // name from GetIcon must exist in the chosen atlas.
        Icon.atlas = type == GlobalDef.ItemType.ITEM_EQUIPMENT ? AtlasEquip : AtlasItem;
        Icon.spriteName = gift.GetIcon();

		Name.text = gift.GetName();

        // Currencies show a bare number, so 50 gold shows "50". Other items get an "x" prefix, so
        // 3 of an item shows "x3".
        if (type == GlobalDef.ItemType.ITEM_DIAMOND || type == GlobalDef.ItemType.ITEM_GOLD)
            Count.text = "" + gift.itemCount;
        else
            Count.text = "x" + gift.itemCount;

        if (type == GlobalDef.ItemType.ITEM_EQUIPMENT)
        {
            EquipmentItem item = EquipmentItem.GetData((int)gift.itemId);
            SetStar(item.star);
        }
        else if (type == GlobalDef.ItemType.ITEM_HERO)
        {
            HeroItem item = HeroItem.GetData((int)gift.itemId);
            SetStar(item.star);
        }
        else
        {
            SetStar(0);
        }
    }

    void UpdateHero(A_Gift gift)
    {        
        SafeGameObject.SetActiveSafe(itemObj, false);
        SafeGameObject.SetActiveSafe(heroObj, true);
        GlobalDef.ItemType type = (GlobalDef.ItemType)gift.GetType();
        heroIcon.spriteName = gift.GetIcon();
        // The hero layout has no count label, so the count is appended to the name, as in name +
        // "x2".
        heroName.text = gift.GetName() + "x" + gift.itemCount;

        HeroItem item = HeroItem.GetData((int)gift.itemId);
		SetHeroStar(item.star);
	}

	void SetStar(int star)
    {
        if (Stars == null) return;
        if (Stars.Length < 1) return;

        for (int i = 0; i < Stars.Length; ++i)
        {
            if (Stars[i] == null) break;
            if (i < star)
                Stars[i].enabled = true;
            else
                Stars[i].enabled = false;
        }

        // Recentres the row by moving its parent right by a quarter of the hidden stars' width.
        // The product and the halving are integer maths before the 0.5f. Example: width 20, 5
        // slots and 3 stars give 20*2/2 = 20, then 10.
        Vector3 pos = Stars[0].transform.parent.localPosition;
        pos.x = 0;
        pos.x += (Stars[0].width * (Stars.Length - star) / 2) * 0.5f;
        Stars[0].transform.parent.localPosition = pos;
	}

	/// <summary>
	/// Uses the same scheme for the hero row but toggles GameObjects instead of sprites. heroStars
	/// needs at least one entry, and that first entry needs a UISprite for the width.
	/// </summary>
	void SetHeroStar(int star)
	{
		for (int i = 0; i < heroStars.Count; ++i)
		{
			SafeGameObject.SetActiveSafe(heroStars[i], i < star);
		}

		Vector3 pos = heroStars[0].transform.parent.localPosition;
		pos.x = 0;
		pos.x += (heroStars[0].GetComponent<UISprite>().width * (heroStars.Count - star) / 2) * 0.5f;
		heroStars[0].transform.parent.localPosition = pos;
	}
}

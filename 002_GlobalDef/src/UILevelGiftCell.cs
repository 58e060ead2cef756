/*
 * Shows one row of the level gift list: a level and its diamond reward. The claim button is
 * enabled only when three things hold: the level gift bag has been bought, the player has reached
 * that level, and the per-level taken flag in PlayerPrefsX is 0. SetScrollView and MakeSureInView
 * forward to an optional UIMakeSureItemInView and do nothing without one.
 */
using UnityEngine;
using System.Collections.Generic;
public class UILevelGiftCell : MonoBehaviour
{
    public UILabel LabelLevel;
    public UILabel LabelCount;
    public UIButton BtnGet;
    public UILabel LabelGet;
    public Transform PanelTransform;
    public bool canGet;
	public UIMakeSureItemInView makeSureScript;

    int level;
    int diamondCount;

	public void SetScrollView( UIScrollView _view )
	{
		if( makeSureScript )
		{
			makeSureScript.SetScrollView( _view );
		}
	}

	public void MakeSureInView()
	{
		if( makeSureScript)
		{
			makeSureScript.OnClick();
		}
	}

	

    void Start()
    {

    }

    void Update()
    {

    }

    /// <summary>
    /// Stores level before calling UpdateButton, which builds its key and its level comparison from
    /// this.level. diamondCount is read from the "num" column for this level and kept for
    /// OnClickGet.
    /// </summary>
    public void UpdateUI(int level)
    {
        int diamondCount = StaticLevel_gift.Instance().getInt(level, "num");
        this.level = level;
        LabelLevel.text = string.Format("Lv.{0}", level);
        LabelCount.text = "x" + (diamondCount);

        int playerLv = level;
        UpdateButton();

        this.diamondCount = diamondCount;
    }

    public void UpdateButton()
    {        
		string sGiftKey = UserDataDef.UserProName[49]+GlobalData.PAY_ID_LEVEL_GIFT_BAG;
        bool giftBought = GiftBagDataManager.instance.HasBoughtLevelGift();
        int hasTaken = 0;
		// A missing taken flag is written as 0, so a level that was never claimed reads as not
		// taken.
		if( PlayerPrefsX.hasKey( sGiftKey+"level"+level ) )
			hasTaken = PlayerPrefsX.GetInt( sGiftKey+"level"+level );
		else
			PlayerPrefsX.SetInt( sGiftKey+"level"+level, 0 );

        int playerLv = UserData.instance.level;
        canGet = false;
        if (giftBought && playerLv >= level)
        {
            if (hasTaken == 0)
            {
                canGet = true;
                LabelGet.text = TextDataManager.GetText("UI_TEXT_CAN_TAKE");
            }
            else
            {
                LabelGet.text = TextDataManager.GetText("UI_TEXT_HAS_TAKEN");
            }
        }
        else
        {
            LabelGet.text = TextDataManager.GetText("UI_TEXT_NOT_REACHED");
        }
        BtnGet.isEnabled = canGet;
    }

    /// <summary>
    /// Relies on BtnGet being disabled unless canGet is true. After the award request it marks the
    /// row as taken locally and shows a single diamond entry with the stored count.
    /// </summary>
    public void OnClickGet()
    {
        GiftBagDataManager.instance.GetLevelGiftAward(level);
        BtnGet.isEnabled = false;
        LabelGet.text = TextDataManager.GetText("UI_TEXT_HAS_TAKEN");

        List<SuccessItem> showItems = new List<SuccessItem>();
        SuccessItem diamond = new SuccessItem("ui_mon_yuanbao1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND"), diamondCount);        
        showItems.Add(diamond);

        UIShowSuccessWindow.instance.Show(PanelTransform.parent.gameObject, showItems.ToArray(), null);
    }
	
}

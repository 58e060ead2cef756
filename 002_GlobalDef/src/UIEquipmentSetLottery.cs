/*
 * Runs the panel for the equipment-set draw. It shows the diamond cost, a VIP notice, the daily
 * tips and the number of draws left today. Button presses are passed to whatever callback the
 * parent window puts in onClick. OnEnable and each successful press call UpdateUI, which sets
 * visibility and text from UserData, GlobalData.lotteryCtrl and EquipmentSetManager, then
 * refreshes the tip texts and the remaining count.
 */
using UnityEngine;

public class UIEquipmentSetLottery : MonoBehaviour
{
    [SerializeField]
    private UILabel cost;
    [SerializeField]
    private GameObject vip;
    [SerializeField]
    private UILabel tripleTip;
    [SerializeField]
    private UILabel medicineTip;
    [SerializeField]
    private UILabel dailyCount;
    [SerializeField]
    private UILabel tips;
    /// <summary>
    /// Assigned by the owning lottery window. OnClickBtn invokes it only after both the VIP check
    /// and the equipment-bag check pass.
    /// </summary>
    public EventDelegate.Callback onClick;
    /// <summary>
    /// Minimum vipLevel for drawing. Below it, the vip marker is shown and a press only raises a
    /// tip.
    /// </summary>
    private const int VIP_LEVEL = 2;

	// Use this for initialization
	void Start()
	{
        // Reads the same parameter row that UIGeneralLottery.OnDrawEquipmentSet charges, so the
        // shown cost matches the diamonds deducted.
        int _cost = StaticGlobal_parameter.Instance().getInt(850094, "parameter");
        cost.text = _cost.ToString();
	}

    void OnEnable()
    {
        UpdateUI();
    }

    void OnDisable()
    {
        
    }

    void CheckDailySet()
    {
    }

    public void OnClickBtn()
    {
        int vipLevel = (int)UserData.instance.vipLevel;
        if (vipLevel >= VIP_LEVEL)
        {
            if (BagManager.instance.IsFullByEquipment())
			{
				UITipManager.ShowEquipBagFull();
			}
            else
            {
                if (onClick != null)
                {
                    onClick();
                }
                // Runs after the callback, so any counts the callback changed are shown at once.
                UpdateUI();
            }            
        }
        else
        {
			UITipManager.instance.ShowNormal("Tip_NeedVip2");
        }
    }

    public void UpdateUI()
    {
        if (vip != null)
        {
            int vipLevel = (int)UserData.instance.vipLevel;
            // The vip marker is visible only while the player is below the required level.
            SafeGameObject.SetActiveSafe(vip, vipLevel < VIP_LEVEL);
        }
        if (tips)
        {
            string _tips = GlobalData.lotteryCtrl ? "UI_TEXT_LOTTERY_TIP_EQUIPMENT_1" : "UI_TEXT_LOTTERY_TIP_EQUIPMENT_2";
            tips.text = TextDataManager.GetText(_tips);
        }
        if (tripleTip)
        {
            SafeGameObject.SetActiveSafe(tripleTip.gameObject, GlobalData.lotteryCtrl);
        }
        if (medicineTip)
        {
            SafeGameObject.SetActiveSafe(medicineTip.gameObject, GlobalData.lotteryCtrl);
        }
        RefreshTip();
        UpdateBuyCount();
    }

    void UpdateBuyCount()
    {
        if (dailyCount)
        {
            string text = TextDataManager.GetText("UI_TEXT_DAILY_BUY_LIMIT");
            int limit = StaticGlobal_parameter.Instance().getInt(850137, "parameter");
            // Remaining equals the limit minus today's count. For example, a limit of 5 with 2
            // draws used formats as 3 and 5 into the text's two placeholders.
            int leave = limit - UserData.instance.lotteryEquipmentDailyCount;
            dailyCount.text = string.Format(text, leave, limit);
        }
    }

    void RefreshTip()
    {
        if (tripleTip)
        {
            string text = string.Empty;
            // Before the first draw a fixed text is shown; after that, the text names today's
            // triple set.
            if (EquipmentSetManager.instance.bFirstDraw)
            {
                text = TextDataManager.GetText("UI_TEXT_EquipmentSetLotteryFirst");
            }
            else
            {
                text = string.Format(TextDataManager.GetText("UI_TEXT_EquipmentSetLotteryTriple"), EquipmentSetManager.instance.GetTodayTripleSetName());
            }
            tripleTip.text = text;
        }
        if (medicineTip)
        {
            string name = TextDataManager.GetStrFromStaticData(StaticPotion.Instance(),UserData.instance.dailyLotteryMedicineID, "name");
            medicineTip.text = string.Format(TextDataManager.GetText("MEDICINE_LOTTERY_TEXT"), name);
        }
    }
}

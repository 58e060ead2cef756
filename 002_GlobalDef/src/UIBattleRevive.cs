/*
 * Runs the revive prompt's countdown and buttons. OnEnable picks the arcade or normal sub-panel
 * and starts the timer; Update counts curTime down, shows it, and cancels the revive through the
 * manager once it passes zero. BtnRevive either calls the manager's diamond revive or starts a
 * payment, and the static CallBack and CallBackRevive restart or refill the timer through the
 * instance stored in Start.
 */
using UnityEngine;

public class UIBattleRevive : MonoBehaviour
{
    [SerializeField]
    private UIReviveBase normalPanel;

    [SerializeField]
    private UIReviveBase arcadePanel;
    private UIReviveBase curPanel;

    /// <summary>
    /// Seconds left; reset to timeParam (10) in Start and by CallBackRevive, not on each enable.
    /// </summary>
    public float curTime = timeParam;
    bool isTimer;
    const float timeParam = 10;
    private static UIBattleRevive self;
    /// <summary>
    /// VIP experience earned by a payment revive; set to 2 in BtnRevive's payment branch and
    /// granted once by OnReviveCallBack.
    /// </summary>
    private int vipExp = 0;
    void Start()
    {
        self = this;
        curTime = timeParam;
    }

    public void Show(int cost)
    {
        // Activating first runs OnEnable, which chooses curPanel before it is shown.
        if (!gameObject.activeSelf)
        {
            SafeGameObject.SetActiveSafe(gameObject, true);
        }
        if (curPanel)
        {
            curPanel.Show(cost);
        }
    }

    void OnEnable()
    {
        isTimer = true;
        if (LevelData.levelType == GlobalDef.LevelType.Arcade)
        {
            curPanel = arcadePanel;
            if (normalPanel)
            {
                SafeGameObject.SetActiveSafe(normalPanel.gameObject, false);
            }
        }
        else
        {
            curPanel = normalPanel;
            if(arcadePanel)
            {
                SafeGameObject.SetActiveSafe(arcadePanel.gameObject, false);
            }
        }
        if (curPanel)
        {
            SafeGameObject.SetActiveSafe(curPanel.gameObject, true);
        }
    }

    void Update()
    {
        if (isTimer)
        {
            // RealTime.deltaTime is unscaled, so the countdown keeps running while the game is
            // paused. Example: at 9.4 s the label shows 9, and the last second shows 0 since the
            // cast truncates until curTime drops below 0.
            curTime -= RealTime.deltaTime;
            if (curPanel) { curPanel.ShowTime((int)curTime); }
            if (curTime < 0f)
            {
                BtnClose();
            }
        }
    }

    public void BtnClose()
    {
        // Stopping the timer first keeps Update from cancelling again on the next frame.
        isTimer = false;
        UIBattleManager.instance.CancelRevive();
    }

    public void BtnRevive()
    {
        vipExp = 0;
        // Only answers while the countdown runs, so a second tap is ignored until CallBack
        // restarts the timer.
        if (isTimer)
        {
            isTimer = false;
            int shopType = ShopManager.instance.GetShopKind();
            if (shopType == (int)ShopManager.ShopType.DIAMOND)
            {
                UIBattleManager.instance.ReviveForDiamond();
            }
            else
            {
                string payType = ShopManager.instance.PayTypes[0];
                ShopManager.instance.Pay(string.Empty + GlobalData.PAY_ID_REVIVE, "复活", 2.0f, 1, payType, "8", "TOOL8", "8", "8", GlobalData.SHOP_ITEM_CHANNELBILLING_BATTLE_REVIVE, null);
                vipExp = 2;
            }
        }
    }

    public static void CallBack()
    {
        if (self)
        {
            self.isTimer = true;
        }
    }

    public static void CallBackRevive()
    {
        if (self)
        {
            self.curTime = timeParam;
        }
    }

    public void OnReviveCallBack()
    {
        if (LevelData.levelType == GlobalDef.LevelType.Arcade)
        {
            return;
        }

        if (vipExp > 0)
        {
            UserData.instance.addVipExp(vipExp);
            VipCtrlByUISence.isShow = true;
            vipExp = 0;
        }
    }

    private void KMDebug()
    {
        AndroidScript.instance.TestPayCallBackFail();
    }
}

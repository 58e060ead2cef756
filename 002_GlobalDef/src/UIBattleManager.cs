/*
 * Drives the battle screen: it picks one battle panel per level mode, forwards HUD calls to it,
 * and runs the pause, exit, game-end and revive flows. Awake hooks InitUI onto
 * LevelFlowCtrl.instance.delInit, and curPanel is only set once InitUI has run, so ShowGameEnd and
 * the PVE forwarders depend on it. GameStart plays the start effect and, after a delay, hides
 * parclose and pops the dungeon text. On hero death ShowTipRevive pauses the game and opens the
 * revive panel, asks for a diamond revive, or ends the game; Revive, ReviveForDiamond and
 * CancelRevive close that flow.
 */
using UnityEngine;

public class UIBattleManager : MonoBehaviour
{
    [SerializeField]
    private GameObject goFightStart;// 战斗开始时的特效
    [SerializeField]
    private GameObject parclose;
    [SerializeField]
    private UIPlayTween twnHart;
    [SerializeField]
    UITexture texHPTip;
    [SerializeField]
    private UIPlayTween twnBlackUI;
    [SerializeField]
    private GameObject prbTip;
    public Transform GuideSkillStone;
    public Transform GuideComboTrans;
    public Transform GuideAutoFight;
    public Transform GuideSPSlider;
    // 退出游戏回调  WindowEquip WindowSkillTree WindowShop 会用到
    public delegate void OnClickExitGame();
    /// <summary>
    /// Raised by BtnExit before the menu scene loads; stays null when nobody subscribes.
    /// </summary>
    public OnClickExitGame eventClickExit;

    // 英雄死亡 复活界面 ，英雄死亡要显示死亡结果界面， 复活取消后点退出 也要显示处理界面
    [SerializeField]
    private UILabel labCostForRevive;
		/// <summary>
		/// Its active state is what IsWaitRevive reports, so it doubles as the waiting-for-revive
		/// flag; ShowTipRevive opens it and Revive, ReviveForDiamond and CancelRevive close it.
		/// </summary>
		[SerializeField]
		private GameObject pnlRevive;
		/// <summary>
		/// Fetched from pnlRevive by ShowTipRevive on the first death, so it is null until then.
		/// </summary>
		private UIBattleRevive pnlReviveScript;
    public const int costByArcadeRevive = 1;
    /// <summary>
    /// Diamonds charged for the next revive; 2 unless Awake or ReviveForDiamond replace it with an
    /// entry of GlobalData.BATTLE_REVIVE_COST_DIAMOND.
    /// </summary>
    private int costByRevive = 2;
    /// <summary>
    /// Counts diamond revives in this battle; ShowTipRevive offers a revive only while it is below
    /// 2, and it is also the index into the diamond cost table.
    /// </summary>
    private int reviveCount = 0;

    //宠物主动技的回调
    public delegate void OnUISkill(Player target, int skillId);
    /// <summary>
    /// Raised by OnSkill with the caster and skill id, before the darkening tween plays.
    /// </summary>
    public OnUISkill eventOnUISkill;
    
    public UIBattlePvePanel pnlPVE;// PVE的界面 所有显示PVE的东西放这个类里面
    public UIBattleGestureIcon gestureIcon; //手势界面
    [SerializeField]
    private UIBattlePVPPanel pnlPVP;
    [SerializeField]
    private Transform pnlPauseWindow; // 暂停界面
    [SerializeField]
    private UIBattleArcadePanel pnlArcade;
    protected UIBattlePanel curPanel;

    private static UIBattleManager mInstance;
    /// <summary>
    /// Lazy lookup: when the cache is null the scene is searched with FindObjectOfType and the
    /// result cached; it returns null when no manager exists.
    /// </summary>
    public static UIBattleManager instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = FindObjectOfType(typeof(UIBattleManager)) as UIBattleManager;
            }
            return mInstance;
        }
    }

    void OnDisable()
    {
        // Clearing the cache makes the next instance access search again instead of handing out a
        // disabled manager.
        mInstance = null;
    }

    private MyPlayer m_player { get { return ObjectManager.myPlayer; } }
    bool mIsWin;

    void Awake()
    {
        // parclose stays active from here until EnablePlayerInput hides it after the start effect.
        SafeGameObject.SetActiveSafe(parclose, true);
        // InitUI runs when LevelFlowCtrl raises delInit, not here, so curPanel is null until then.
        LevelFlowCtrl.instance.delInit += InitUI;
        int shopType = ShopManager.instance.GetShopKind();
        // In the diamond shop the first revive price comes from index 0 of the cost table.
        if (shopType == (int)ShopManager.ShopType.DIAMOND)
        {
            reviveCount = 0;
            this.costByRevive = GlobalData.BATTLE_REVIVE_COST_DIAMOND[this.reviveCount];
        }
    }

    /// <summary>
    /// Toggle that lets OnApplicationPause skip every other pause message; ShowPause sets it back
    /// to true when it actually pauses.
    /// </summary>
    private bool isInGame = true;
    /// <summary>
    /// Opens the pause window unless the normal guide module is running, the revive panel is
    /// waiting, or the level is already over.
    /// </summary>
    private void ShowPause()
    {
        if (MonoInstancePool.getInstance<GuideLocalData>(true, null).curGuideModule == (int)GuideModuleType.NORMAL)
        {
            return;
        }
        if (IsWaitRevive() == true)
        {
            return;
        }
        if (LevelFlowCtrl.instance != null && LevelFlowCtrl.instance.IsOver() == true)
        {
            return;
        }
        isInGame = true;
        BtnPause();
    }

    void OnApplicationPause()
    {
        // Starting from true, the first call only flips the flag to false; the next one reaches
        // ShowPause, which sets it true again if it pauses, so pause messages alternate between
        // skipped and handled.
        if (isInGame)
        {
            isInGame = false;
            return;
        }
        ShowPause();
    }

    void OnApplicationFocus()
    {
        // Every focus message tries to pause, without the toggle used above.
        ShowPause();
    }
    void InitUI()
    {
        // PVP wins over the level type; any level that is neither PVP nor Arcade gets the PVE
        // panel.
        if (LevelData.IsPVPMode)
        {
            curPanel = pnlPVP;
        }
        else if (LevelData.levelType == GlobalDef.LevelType.Arcade)
        {
            curPanel = pnlArcade;
        }
        else
        {
            curPanel = pnlPVE;
        }
        curPanel.InitUI();
        // Hero HP changes feed EventHeroHp, which drives the low-HP overlay.
        ObjectManager.myPlayer.LoginEventOnPropChange(EventHeroHp, GlobalDef.NewHeroProperty.PRO_HP);
        if (MonoInstancePool.getInstance<GuideLocalData>(true, null).curGuideModule == (int)GuideModuleType.NORMAL && this.GuideAutoFight != null)
        {
            SafeGameObject.SetActiveSafe(this.GuideAutoFight.gameObject, false);
        }
    }

    public void GameStart()
    {
        EffectByFight();
    }

    void EffectByFight()
    {
        // The start effect is skipped in the normal guide module, but the delayed
        // EnablePlayerInput still runs.
        if (MonoInstancePool.getInstance<GuideLocalData>(true, null).curGuideModule != (int)GuideModuleType.NORMAL)
        {
            SafeGameObject.SetActiveSafe(goFightStart, true);
        }
        // Invoke calls by method name, so renaming EnablePlayerInput silently leaves parclose
        // active.
        Invoke("EnablePlayerInput", 0.82f);
    }

    void EnablePlayerInput()
    {
        SetUIParclose(false);
        // No dungeon description pops up for dungeon 399101 or for Endless levels.
        if (LevelData.curDungeonId != 399101 && LevelData.levelType != GlobalDef.LevelType.Endless)
        {
            string text = TextDataManager.GetStrFromStaticData(StaticDungeon.Instance(), LevelData.curDungeonId, "txt");
            UIBattleTip.instance.PopDesc(text);
        }
    }

    public void SetUIParclose(bool isActive)
    {
        if (parclose)
        {
            SafeGameObject.SetActiveSafe(parclose, isActive);
        }
    }
    public void BtnRestart()
    {
        SceneCtrl.ToGame();
    }

    // 点返回按钮
    public void BtnExit()
    {
		// Stops LevelFlowCtrl's coroutines first, then raises eventClickExit, marks GUIDE_MODULE19
		// finished if it is current, and loads the menu.
		LevelFlowCtrl.instance.StopAllIEnumerator();
        if (eventClickExit != null) { eventClickExit(); }
        int guideModule = MonoInstancePool.getInstance<GuideLocalData>(true, null).curGuideModule;
        if (guideModule == (int)GuideModuleType.GUIDE_MODULE19)
        {
            MonoInstancePool.getInstance<GuideLocalData>(true, null).setFinish(guideModule);
        }

        SceneCtrl.ToMenu();

    }
    public void BtnExitForPausePanel()
    {
        // 无尽模式 点返回按钮就是死亡了
        if (LevelData.levelType == GlobalDef.LevelType.Endless)
        {
            // In Endless mode leaving counts as a defeat and goes through LevelFlowCtrl instead of
            // loading the menu.
            LevelFlowCtrl.instance.FailedWithPlayer();
        }
        else
        {
            BtnExit();
        }
    }

    public void BtnEquipToExit()
    {
        // These three exits write the window into UserData.instance.needShowWindow before BtnExit,
        // so it is already set when the menu loads; the shop variant also selects the gift-bag
        // tab.
        UserData.instance.needShowWindow = GlobalDef.UIState.UI_EQUIPMENTSYS_WINDOW;
        BtnExit();
    }

    public void BtnSkillToExit()
    {
        UserData.instance.needShowWindow = GlobalDef.UIState.UI_SKILL_UPGRADE;
        BtnExit();
    }

    public void BtnShopToExit()
    {
        UserData.instance.needShowWindow = GlobalDef.UIState.UI_SHOP;
        ShopManager.instance.ChangeTab(ShopManager.ListType.GiftBag);
        BtnExit();
    }

    public void BtnPause()
    {
        if (pnlPauseWindow != null)
        {
            SafeGameObject.SetActiveSafe(pnlPauseWindow.gameObject, true);
        }
        // AndroidScript is notified and GameCtrl paused even when no pause window is assigned.
        AndroidScript.instance.onPause();
        GameCtrl.Pause();
    }

    public void BtnContinue()
    {
        if (pnlPauseWindow != null)
        {
            SafeGameObject.SetActiveSafe(pnlPauseWindow.gameObject, false);
        }
        GameCtrl.Continue();
    }

    public void ShowGameEnd(bool isWin)
    {
        // 暂停游戏 防止英雄还滑动等操作
        GameCtrl.Pause();
        // Stored because the parameterless ShowGameEnd, used as the dialog callback, reads it
        // later.
        mIsWin = isWin;
        if (mIsWin)
        {
            // On a win the end panel waits for the dungeon dialog, which gets ShowGameEnd as its
            // callback; a loss shows the panel at once.
            DialogManager.instance.ShowDungeonENDialog(ShowGameEnd);
        }
        else
        {
            ShowGameEnd();
        }
    }

    private void ShowGameEnd()
    {
        // Needs curPanel from InitUI.
        curPanel.ShowGameEnd(mIsWin);
    }

    public void ShowTip(string title, string count, string sprIconName)
    {
        // Tips, boss bars and combo hints go only to the PVE panel; in PVP or Arcade these calls
        // do nothing.
        if (curPanel == pnlPVE)
        {
            pnlPVE.PopTip(title, count, sprIconName);
        }
    }

    /// <summary>
    /// 显示最上面的成就几条红条条
    /// </summary>
    public void ShowPVEAchievement()
    {
        pnlPVE.ShowAchievementTip();
    }

    /// <summary>
    /// 添加boss的ui
    /// </summary>
    /// <param name="target"></param>
    public void AddCharacterUI(Character target)
    {
        if (curPanel == pnlPVE)
        {
            pnlPVE.AddCharacterUI(target);
        }
    }

    /// <summary>
    /// 播放连击最后一招的时候的提示
    /// </summary>
    public void PlayLastStep()
    {
        if (curPanel == pnlPVE)
        {
            pnlPVE.PlayLastStep();
        }
    }

    public void OnSkill(Player target, int id)
    {
        if (eventOnUISkill != null)
        {
            eventOnUISkill(target, id);
        }
        SetBlackUI();
    }

    public void SetBlackUI()
    {
        if (twnBlackUI)
        {
            twnBlackUI.Play(true);
        }
    }
    /// <summary>
    /// 英雄死亡 显示界面 确定复活吗
    /// </summary>
    public void ShowTipRevive()
    {
        // 暂停游戏 防止还能继续英雄的攻击等操作
        GameCtrl.Pause();
        if (pnlRevive && pnlReviveScript == null)
        {
            pnlReviveScript = pnlRevive.GetComponent<UIBattleRevive>();
        }
        // PVP never revives, and once two diamond revives are used every further death goes
        // straight to CancelRevive.
        if (!LevelData.IsPVPMode && reviveCount < 2)
        {
            bool flag = false;
            // flag 后续判断是否可以复活啥啥啥的 
            int shopType = ShopManager.instance.GetShopKind();
            // flag stays false, so the branch depends on the shop kind alone: other shops open the
            // revive panel with its countdown, the diamond shop asks for confirmation directly.
            if (!flag && shopType != (int)ShopManager.ShopType.DIAMOND)
            {
                if (pnlRevive)
                {
                    SafeGameObject.SetActiveSafe(pnlRevive, true);
                    if (pnlReviveScript)
                    {
                        pnlReviveScript.Show(costByRevive);
                    }
                }
                else
                {
                    CancelRevive();
                }
            }
            else// 我们这个模式是账号不让复活了 消费钻石复活
            {
                // If costByRevive cannot be paid the confirmation is skipped and the game is lost;
                // for example, cost 2 with 1 diamond goes straight to CancelRevive.
                if (DataTools.HasMoney(GlobalDef.MoneyType.MONEY_DIAMOND, costByRevive))
                {
                    labCostForRevive.text = costByRevive.ToString();
                    // 计算消耗的钻石显示界面
                    UITipManager.instance.ShowAreYouSure(prbTip, string.Empty, ReviveForDiamond, CancelRevive);
                }
                else
                {
                    CancelRevive();
                }
            }
        }
        else
        {
            CancelRevive();
        }

    }

    // 点击立即复活按钮
    public void Revive()
    {
        // The panel closes and the revive script settles VIP experience before GameCtrl resumes
        // and the hero revives; CallBackRevive then refills the countdown for the next death.
        if (pnlRevive)
        {
            SafeGameObject.SetActiveSafe(pnlRevive, false);
        }
        if (pnlReviveScript)
        {
            pnlReviveScript.OnReviveCallBack();
        }
		GameCtrl.Continue();

		ObjectManager.myPlayer.OnRevive();

        UIBattleRevive.CallBackRevive();
    }

    // 点击钻石 消费后复活
    public void ReviveForDiamond()
    {
        if (pnlRevive)
        {
            SafeGameObject.SetActiveSafe(pnlRevive, false);
        }

        Debug.Log("    revive --------");
        // ShowNormal receives CancelRevive as its callback, so a short balance ends in the same
        // loss path.
        int money = UserData.instance.getMoney((int)GlobalDef.MoneyType.MONEY_DIAMOND);
        // 钻石数量不足消费免费复活
        if (money < this.costByRevive)
        {
            // 钻石不足  点关闭后显示复活界面
            UITipManager.instance.ShowNormal("Tip_NoDiamond2", this.CancelRevive, null);
        }
        else
        {
            // Deduct, report the purchase, then count the revive; the next price is looked up only
            // while another revive is allowed. Example: after the first revive reviveCount is 1
            // and the cost becomes table entry 1; after the second it is 2 and the cost is left as
            // is, since ShowTipRevive offers no more.
            DataTools.AddMoney(GlobalDef.MoneyType.MONEY_DIAMOND, -this.costByRevive, UDStatistics.DataKey.GemByOther);
            AndroidScript.instance.onPurchase("复活玩家", "1", this.costByRevive.ToString());
            reviveCount++;
            if (reviveCount < 2)
            {
                this.costByRevive = GlobalData.BATTLE_REVIVE_COST_DIAMOND[this.reviveCount];
            }
            Revive();
        }
    }

    public void ReviveForArcade()
    {
        // Arcade revives spend one MONEY_JIEJI and restart the game scene instead of reviving in
        // place.
        DataTools.AddMoney(GlobalDef.MoneyType.MONEY_JIEJI, -1, UDStatistics.DataKey.CostJiejiByRevive);
        ArcadeCtrl.Revive();
        SceneCtrl.ToGame();
    }


    public void CancelRevive()
    {
        if (pnlRevive)
        {
            SafeGameObject.SetActiveSafe(pnlRevive, false);
        }
        // Shared end for declined, expired or unaffordable revives: close the panel and lose with
        // argument 0.
        GameCtrl.instance.GameLose(0);
    }

    void EventHeroHp(float cur, float addValue, float max)
    {
        if (texHPTip)
        {
            // The overlay fades in as HP drops below 30% of max: alpha = 1 - cur / (0.3 * max).
            // Example: max 100 and cur 15 give 1 - 15/30 = 0.5, cur 0 gives 1, cur 30 gives 0;
            // anything over max is forced to 0.
            float percent = max * 0.3f;
            Color color = texHPTip.color;

            if (cur > max)
            {
                color.a = 0f;
            }
            else
            {
                color.a = 1f - cur / percent;
            }

            texHPTip.color = color;
        }
    }

	bool bInitPickItem = false;
	private Vector3 m_autoPickItemToPos;
	private Camera m_uiCamera;
	public void ShowAutoPickItemEffect(Vector3 from)
	{
		// Target and UI camera are worked out on the first call and cached, so later calls reuse
		// the hero icon position from that moment; the target is moved one unit along z.
		if(bInitPickItem == false)
		{
			bInitPickItem = true;
			m_autoPickItemToPos = pnlPVE.GetHeroIconPos();
            m_uiCamera = NGUITools.FindInParents<Camera>(transform.parent);
            m_autoPickItemToPos.z--;
		}
		// from is a screen position; it is turned into UI world space and given the target's z,
		// then the spawned effect tweens to the icon in 0.8 s.
		Vector3 fromPos = m_uiCamera.ScreenToWorldPoint(from);
		fromPos.z = m_autoPickItemToPos.z;
		Transform _transform = PrefabManager.Instance().Spawn("ef_UI_choukamagiclizi", fromPos, Quaternion.identity);
		TweenPosition.Begin(_transform.gameObject, 0.8f, m_autoPickItemToPos);
	}
    public bool IsWaitRevive()
    {
        // ShowPause reads this to avoid pausing over the revive prompt.
        return this.pnlRevive.activeSelf;
    }
}

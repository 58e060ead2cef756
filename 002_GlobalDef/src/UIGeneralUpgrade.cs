/*
 * Lets the player level up the current general by consuming up to five other heroes as experience.
 * SelectHero, SelectHeroConfirm and CancelHero keep three things in step: otherHeroIdx (slot to
 * hero index, -1 when empty), otherHeroHead (hero index to its head UI) and the slot sprites. Each
 * change recomputes the preview through RefreshExpBar. OnUpgrade checks gold and star levels, and
 * CheckUpgradeExp checks the level cap against the main hero. RealUpgrade then commits the data
 * and plays a timed effect chain, during which touch is off and Hide is refused. ComputeUpgrade
 * stores newLvl and newExp in fields that UpdateData applies.
 */
using UnityEngine;
using System;
using SimpleJson;

// 弹出式
// 点击升级按钮，检查状态（材料关系、金币等）
// 执行升级，成功后更新数据

public class UIGeneralUpgrade : MonoBehaviour
{
    /// <summary>
    /// Number of sacrifice slots. SelectHero indexes otherHeroIdx up to this count, so the list
    /// must be filled to it first (MyInit or SetHero).
    /// </summary>
    private const int OTHER_COUNT = 5;

    public UIHeroHead mainHero; // 主将头像
    // 金币
    public UILabel costNum;
    public UISprite costIcon;
    /// <summary>
    /// Gold price of one upgrade, read from the parameter table in MyInit.
    /// </summary>
    private int cost = 0;
    // 经验
    public UILabel curTotalExp;
   
    // 等级
    public UILabel srcLevel;
    public UILabel desLevel;
    public UIProgressBar srcExp; // 当前经验条
    public UIProgressBar desExp; // 升级后的经验条
    // 操作按钮
    private Transform m_transform;
    private GameObject m_gameObj;
    private UIGeneralManager m_uiMng;
    // 动画状态状态
    public bool bInEffect; // 动画时间内，UI不能显示隐藏，邮箱按钮啥的
    private bool bShown;
    // 回调
    private EventDelegate.Callback m_hideCallBack;
    public EventDelegate.Callback onUpgradeSuccess;

    // 演出相关
    private int newExp = 0;
	public System.Collections.Generic.List<UISprite> otherLst = new System.Collections.Generic.List<UISprite>(); // 其他侍魂
    /// <summary>
    /// Parallel to otherLst by slot; the loops index it with otherLst.Count, so it must be at least
    /// as long.
    /// </summary>
    public System.Collections.Generic.List<GameObject> otherEmpty = new System.Collections.Generic.List<GameObject>();
    private GameObject mainEffect1;
    private GameObject mainEffect2;
	public System.Collections.Generic.List<bool> otherEffect = new System.Collections.Generic.List<bool>(); // 消除的時候才播放特效

    // 用于选择
    private float m_expFac = 1.00f;
    private int newLvl = 1;
    /// <summary>
    /// Keyed by hero index; Dictionary.Add throws if the same hero were added twice.
    /// </summary>
    private System.Collections.Generic.Dictionary<int, UIHeroHead> otherHeroHead = new System.Collections.Generic.Dictionary<int, UIHeroHead>() ; // UIHeroHead
	private System.Collections.Generic.List<int> otherHeroIdx = new System.Collections.Generic.List<int>(); // HeroData Index
    /// <summary>
    /// tmpFirstEmpty and tmpSelUI carry the pending selection from SelectHero into
    /// SelectHeroConfirm.
    /// </summary>
    private int tmpFirstEmpty = 0;
    private UIHeroHead tmpSelUI;
    private Color SELF_EXP_COLOR = new Color(90 / 255.0f, 254 / 255.0f, 21 / 255.0f);
    private Color ACTIVITY_EXP_COLOR = new Color(250 / 255.0f, 199 / 255.0f, 35 / 255.0f);
    /// <summary>
    /// selfExp and activityExp split the last ComputeExp total into the base part and the activity
    /// bonus part, for display.
    /// </summary>
    private int selfExp;
    private int activityExp;
	
    public void MyInit(UIGeneralManager mng)
    {
        m_transform = transform;
        m_gameObj = gameObject;
        m_uiMng = mng;

        int i = 0;
        int count = otherLst.Count;
        for (i = 0; i < count; i++)
        {
            SafeGameObject.SetActiveSafe(otherLst[i].gameObject, false);
            SafeGameObject.SetActiveSafe(otherEmpty[i], true);
        }
        otherHeroHead.Clear();

        count = otherHeroIdx.Count;
        // The lists are only appended to on the first init, which gives both OTHER_COUNT entries;
        // later calls just clear the slots to -1.
        if (count == 0)
        {
            for (i = 0; i < OTHER_COUNT; i++)
            {
                otherHeroIdx.Add(-1);
                otherEffect.Add(false);
            }
        }
        else
        {
            for (i = 0; i < count; i++)
            {
                otherHeroIdx[i] = -1;
            }
        }

        cost = StaticGlobal_parameter.Instance().getInt(850003, "parameter"); // parameter
        costNum.text = cost.ToString();

        m_expFac = StaticGlobal_parameter.Instance().getFloat(850002, "parameter"); // parameter

    }

    public void Show(bool bAnim = false)
    {
        // Cancelling first means repeated Show calls queue only one reactivation; it is scheduled
        // even when the panel is already shown.
        CancelInvoke("MyReActie");
		Invoke("MyReActie",0f);
        if (bShown)
        {
            return;
        }
        bShown = true;

        if (bAnim)
        {
            SafeGameObject.SetActiveSafe(m_gameObj, true);
            Vector3 euler = Vector3.zero;
            euler.Set(0.0f, 90.0f, 0.0f);
            m_transform.rotation = Quaternion.Euler(euler);

            Quaternion quat = Quaternion.Euler(Vector3.zero);
            TweenRotation tr = TweenRotation.Begin(m_gameObj, 0.2f, quat);
            tr.SetOnFinished((EventDelegate.Callback)null);
        }
        else
        {
            m_transform.rotation = Quaternion.Euler(Vector3.zero);
            SafeGameObject.SetActiveSafe(m_gameObj, true);
            // Stops any leftover tween so it cannot rotate the panel after the snap to facing.
            var tween = GetComponent<UITweener>();
            if (tween)
            {
                tween.enabled = false;
            }
        }
        RefreshExpBar();
        // 清除升级特效
        if (mainEffect1 != null)
        {
            SafeGameObject.SetActiveSafe(mainEffect1, false);
        }
        if (mainEffect2 != null)
        {
            SafeGameObject.SetActiveSafe(mainEffect2, false);
        }
    }
	
	/// <summary>
	/// Deactivating and reactivating runs OnDisable, which cancels pending effect steps and
	/// re-enables touch.
	/// </summary>
	private void MyReActie(){
		SafeGameObject.SetActiveSafe(gameObject,false);
		SafeGameObject.SetActiveSafe(gameObject,true);
	}

    public void Hide(EventDelegate.Callback callBack = null)
    {
		CancelInvoke("MyReActie");
        // Hiding is refused while the upgrade effect plays, so the timed chain can finish.
        if (!bShown || bInEffect)
        {
            return;
        }
        bShown = false;
        m_hideCallBack = callBack;
        // With no callback, the panel hides at once. Otherwise it turns to 90 degrees over 0.2 s,
        // and OnHideAnimFinished then deactivates it and runs the callback.
        if (callBack == null)
        {
            var tween = GetComponent<UITweener>();
            if (tween)
            {
                tween.enabled = false;
            }
            SafeGameObject.SetActiveSafe(m_gameObj, false);
        }
        else
        {
            Vector3 euler = Vector3.zero;
            euler.Set(0.0f, 90.0f, 0.0f);
            Quaternion quat = Quaternion.Euler(euler);
            TweenRotation tr = TweenRotation.Begin(m_gameObj, 0.2f, quat);
            tr.SetOnFinished(OnHideAnimFinished);
        }
        // 取消选择状态
        foreach (var pair in otherHeroHead)
        {
            pair.Value.SetUpgradeSelect(false);
        }
        otherHeroHead.Clear();
        int i = 0;
        for (i = 0; i < otherLst.Count; i++)
        {
            SafeGameObject.SetActiveSafe(otherLst[i].gameObject, false);
            SafeGameObject.SetActiveSafe(otherEmpty[i], true);
        }
        for (i = 0; i < otherHeroIdx.Count; i++)
        {
            otherHeroIdx[i] = -1;
        }
    }

    public void OnHideAnimFinished()
    {
        SafeGameObject.SetActiveSafe(m_gameObj, false);
        if (m_hideCallBack != null)
        {
            m_hideCallBack();
        }
    }

    /// <summary>
    /// Ends any running effect chain. The pending ShowEffectLater and ShowUpgradeSuccess calls are
    /// cancelled, so their touch and bInEffect reset is done here instead.
    /// </summary>
    private void OnDisable()
    {
        CancelInvoke("ShowEffectLater");
        CancelInvoke("ShowUpgradeSuccess");
        if (mainEffect1)
        {
            SafeGameObject.SetActiveSafe(mainEffect1, false);
        }
        if (mainEffect2)
        {
            SafeGameObject.SetActiveSafe(mainEffect2, false);
        }
        bInEffect = false;
        m_uiMng.EnableTouch(true);
    }

    /// <summary>
    /// Same slot reset as MyInit, but it does not touch otherEffect.
    /// </summary>
    public void SetHero(int idx)
    {
        // 缓存数据
        mainHero.SetHero(idx);

        // 清除之前选择
        foreach (var pair in otherHeroHead)
        {
            pair.Value.SetUpgradeSelect(false);
        }
        otherHeroHead.Clear();
        int count = otherLst.Count;
        int i = 0;
        for (i = 0; i < count; i++)
        {
            SafeGameObject.SetActiveSafe(otherLst[i].gameObject, false);
            SafeGameObject.SetActiveSafe(otherEmpty[i], true);
        }
        count = otherHeroIdx.Count;
        if (count == 0)
        {
            for (i = 0; i < OTHER_COUNT; i++)
            {
                otherHeroIdx.Add(-1);
            }
        }
        else
        {
            for (i = 0; i < count; i++)
            {
                otherHeroIdx[i] = -1;
            }
        }
    }

    private void RefreshMainHero()
    {
        // 取消选择状态
        mainHero.SetHero(m_uiMng.curHeroIdx); // 刷新武将数据

    }

    public void OnUpgrade()
    {
        // During these guide modules, the gold and star checks are skipped.
        int guideLvl = MonoInstancePool.getInstance<GuideLocalData>().curGuideModule;
        if (guideLvl == (int)GuideManager.GuideModuleType.GuideAdviser1
            || guideLvl == (int)GuideManager.GuideModuleType.GuideNumAchieve1
            || guideLvl == (int)GuideManager.GuideModuleType.GuideNumAchieve2
            )
        {
            CheckUpgradeExp();
            return;
        }

        UserData ud = MonoInstancePool.getInstance<UserData>();
        int baseGold = (int)ud.gold;
        if (cost > baseGold)
        {
            UITipManager.instance.ShowMoneyNotEnough("Tip_NoMoney", GlobalDef.MoneyType.MONEY_GOLD);
            return;
        }
        // 5星提示
        bool bNeed4Confirm = false;
        HeroManager hm = MonoInstancePool.getInstance<HeroManager>();
        // Any selected hero with starLevel 6 blocks the upgrade outright, with a tip and no
        // confirmation.
        for (int i = 0; i < otherHeroIdx.Count; ++i)
        {
            int idx = otherHeroIdx[i];
            if (idx >= 0)
            {
                HeroData data = hm.getHero(idx);
                if ((int)data.starLevel == 6)
                { // 特级
                    bNeed4Confirm = true;
                    break;
                }
            }
        }
        if (bNeed4Confirm)
        { // 特级

            UITipManager.instance.ShowNormal("Tip_GeneralLevel4");
            return;
        }

        // 4星提示
        bool bNeed3Confirm = false;
        // A starLevel of 3 or more asks for confirmation; CheckUpgradeExp runs only if the player
        // confirms.
        for (int i = 0; i < otherHeroIdx.Count; ++i)
        {
            int idx = otherHeroIdx[i];
            if (idx >= 0)
            {
                HeroData data = hm.getHero(idx);
                if ((int)data.starLevel >= 3)
                {
                    bNeed3Confirm = true;
                    break;
                }
            }
        }

        if (bNeed3Confirm)
        {
            UITipManager.instance.ShowAreYouSure(null, "Tip_GeneralLevel3", CheckUpgradeExp);
        }
        else
        {
            CheckUpgradeExp();
        }

    }

    public void CheckUpgradeExp()
    {
        int addExp = ComputeExp();

        // A total of zero means no slot is filled, or every filled hero is worth zero exp.
        if (addExp == 0)
        {
            UITipManager.instance.ShowNormal("Tip_AddGeneral");
            return;
        }

        HeroData data = GetCurGeneralData();

        // Sets newLvl and newExp; overflow means the level was capped at the main hero's level and
        // the extra exp is lost.
        bool overFlow = ComputeUpgrade(addExp);
        data.bCurLevelUp = false;
        // In guide modules, the overflow confirmation is skipped, but the cap computed above still
        // applies.
        if (MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == (int)GuideManager.GuideModuleType.GuideAdviser1
            || MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == (int)GuideManager.GuideModuleType.GuideNumAchieve1
            || MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == (int)GuideManager.GuideModuleType.GuideNumAchieve2
            )
        {
            overFlow = false;
        }
        if (overFlow)
        {
            // bCurLevelUp is the flag that UIGeneralUpgradeSuc.SetLevelUp reads to show the stat
            // arrows.
            data.bCurLevelUp = (newLvl > (int)data.level);
            Invoke("ShowExpOverflow", 0.01f);
        }
        else
        {
            data.bCurLevelUp = (newLvl > (int)data.level);
            RealUpgrade();
        }
    }

    void ShowExpOverflow()
    {
        UITipManager.instance.ShowAreYouSure(null, "Tip_GeneralLevel2", UpgradeConfirm);
    }

    public void UpgradeConfirm()
    { // 确认升级
        RealUpgrade();
    }

    public void RealUpgrade()
    { // 确认升级

        // 修改数据，扣金币，处理副将
        UpdateData();
        // 演出
        PlayUpgradeEffect();
    }

    private void UpdateData()
    {
        // 金币
        UserData.instance.subMoney(GlobalDef.MoneyType.MONEY_GOLD, cost);
        int type = 1;
        AndroidScript.instance.onPurchase("副将升级", type.ToString(), cost.ToString());

        // 升级
        HeroManager hm = HeroManager.instance;
        HeroData data = GetCurGeneralData();
        data.LevelUp(newLvl, newExp);

        // 处理副将
        int i = 0;
        int count = 0;
		// For each slot: clear it, note whether a consume effect should play there, and remove the
		// hero. Every non-empty slot was added to otherHeroHead by SelectHeroConfirm, so the
		// lookup below has an entry.
		for (i = 0;i < otherHeroIdx.Count;++i)
		{
			var heroIdx = otherHeroIdx[i];
            otherHeroIdx[i] = -1;
			otherEffect[i] = (heroIdx!=-1);
			if (heroIdx!=-1)
			{
                ++count;
				hm.removeHero(heroIdx);
				otherHeroHead[heroIdx].Hide();
			}
		}

        JsonObject jsonObject = new JsonObject ();
        jsonObject.Add ("number", count);

        AndroidScript.instance.LogEvent ("assistant", jsonObject.ToString());

        // 防止删除的时候删了空位置
        int newSel = m_uiMng.curHeroIdx;
        // Removing heroes can shift the current general's index. The returned newSel replaces
        // curHeroIdx so GetCurGeneralData and RefreshMainHero still find it.
        hm.RemoveEmptyGeneral(m_uiMng.curHeroIdx, out newSel, true);
        m_uiMng.curHeroIdx = newSel;

        // 取消选择状态
        otherHeroHead.Clear();

        LocalData.instance().SaveBaseData(); // 保存武将信息

        hm.saveGeneralHero();
    }

    /// <summary>
    /// Timed chain: per-slot and first main effects now, ShowEffectLater after 1.5 s, then
    /// ShowUpgradeSuccess 0.8 s later, so touch stays off for about 2.3 s.
    /// </summary>
    private void PlayUpgradeEffect()
    {
        m_uiMng.EnableTouch(false);
        bInEffect = true;
        int i = 0;
        for (i = 0; i < otherLst.Count; i++)
        {
            SafeGameObject.SetActiveSafe(otherLst[i].gameObject, false);
            SafeGameObject.SetActiveSafe(otherEmpty[i], true);
			
			bool curEffect = otherEffect[i];
			if (curEffect)
			{
			var specEffect = PrefabManager.Instance().Spawn("ef_UI_zhuangbeishengji01_1");
			specEffect.position = otherLst[i].transform.position;
			}
            
        }
        var tempEffect = PrefabManager.Instance().Spawn("ef_UI_fujiangtunshi01");
        tempEffect.position = mainHero.transform.position;
        mainEffect1 = tempEffect.gameObject;

        Invoke("ShowEffectLater", 1.5f);
    }

    private void ShowEffectLater()
    {
        var tempEffect = PrefabManager.Instance().Spawn("ef_UI_fujiangtunshi02");
        tempEffect.position = mainHero.transform.position;
        mainEffect2 = tempEffect.gameObject;

        Invoke("ShowUpgradeSuccess", 0.8f);
    }

    /// <summary>
    /// Refreshing the head uses curHeroIdx as updated in UpdateData.
    /// </summary>
    private void ShowUpgradeSuccess()
    {
        m_uiMng.EnableTouch(true);
        bInEffect = false;
        if (onUpgradeSuccess != null)
        {
            onUpgradeSuccess();
        }

        RefreshMainHero();
    }

    public void SelectHero(UIHeroHead sender)
    {
        int heroIdx = sender.heroIdx;
        HeroManager hm = MonoInstancePool.getInstance<HeroManager>();
        // The current general, hm.curGeneralIdx and heroes on expedition cannot be selected; for
        // them, only the exp bar refreshes.
        if (heroIdx != m_uiMng.curHeroIdx && heroIdx != hm.curGeneralIdx && !sender.IsExpedition)
        {
            int emptyFirst = -1;
            // One scan finds the first empty slot and detects a re-click. With slots
            // [7,-1,3,-1,-1], clicking hero 3 cancels slot 2, clicking hero 9 fills slot 1, and
            // with all five full nothing is added.
            for (int i = 0; i < OTHER_COUNT; i++)
            {
                int beSelectedHero = otherHeroIdx[i];
                if (beSelectedHero == -1 && emptyFirst == -1)
                {
                    emptyFirst = i;
                }
                if (heroIdx == beSelectedHero)
                { // 取消选择
                    CancelHero(i);
                    // This return skips the RefreshExpBar below, but CancelHero refreshes on its
                    // own.
                    return; // 选择无效
                }
            }
            if (emptyFirst >= 0)
            {
                HeroData data = MonoInstancePool.getInstance<HeroManager>().getHero(heroIdx);
				tmpFirstEmpty = emptyFirst;
                tmpSelUI = sender;
                SelectHeroConfirm();
            }
        }
        RefreshExpBar();
    }

    /// <summary>
    /// Relies on SelectHero having just set tmpFirstEmpty and tmpSelUI.
    /// </summary>
    public void SelectHeroConfirm()
    {
        int heroIdx = tmpSelUI.heroIdx;
        HeroData data = MonoInstancePool.getInstance<HeroManager>().getHero(heroIdx);
        otherHeroIdx[tmpFirstEmpty] = heroIdx;
        otherLst[tmpFirstEmpty].spriteName = data.icon;
        SafeGameObject.SetActiveSafe(otherLst[tmpFirstEmpty].gameObject, true);
        SafeGameObject.SetActiveSafe(otherEmpty[tmpFirstEmpty], false);
        tmpSelUI.SetUpgradeSelect(true);
        otherHeroHead.Add(heroIdx, tmpSelUI);

        RefreshExpBar();
    }

    public void CancelHero(int iconIdx)
    {
        int heroIdx = otherHeroIdx[iconIdx];
        // An empty slot (-1) is never a key, so clicking an empty icon does nothing.
        if (otherHeroHead.ContainsKey(heroIdx))
        {
            // 取消选择状态
            otherHeroHead[heroIdx].SetUpgradeSelect(false);

            otherHeroHead.Remove(heroIdx);
            otherHeroIdx[iconIdx] = -1;
            SafeGameObject.SetActiveSafe(otherLst[iconIdx].gameObject, false);
            SafeGameObject.SetActiveSafe(otherEmpty[iconIdx], true);


            RefreshExpBar();
        }
    }

    /// <summary>
    /// Each hero is worth its current exp plus the exp summed for its level, floored at baseExp.
    /// The sum is scaled by m_expFac and then by the activity percent, truncating each time.
    /// Example: 120 + 80 = 200, factor 1.5 gives selfExp 300, and activity 20 gives 360, so
    /// activityExp is 60.
    /// </summary>
    int ComputeExp()
    {
        HeroManager hm = MonoInstancePool.getInstance<HeroManager>();
        int addExp = 0;
        int count = otherHeroIdx.Count;
        for (int i = 0; i < count; i++)
        {
            int idx = otherHeroIdx[i];
            if (idx >= 0)
            {
                HeroData data = hm.getHero(idx);
                int itemExp = (int)data.exp + (int)data.GetLevelSumExp((int)data.level);
                if (itemExp < (int)data.baseExp)
                    itemExp = (int)data.baseExp;
                addExp += itemExp; // 等级经验+已累计经验
            }
        }
        addExp = (int)(addExp * m_expFac);
        selfExp = addExp;
        float activityVal = ActivityDataManager.getInstance().checkTrainAssistantActivity();
        addExp = (int)(addExp * (1 + activityVal / 100));
        activityExp = addExp - selfExp;
        return addExp;
    }

    /// <summary>
    /// Values one hero the same way, but falls back to baseExp only when the sum is exactly 0. A
    /// missing hero is worth 0, and selfExp and activityExp are not updated.
    /// </summary>
    int GetExp(int idx)
    {
        HeroManager hm = MonoInstancePool.getInstance<HeroManager>();
        int addExp = 0;
        HeroData data = hm.getHero(idx);

        if (data==null) return 0;
        int itemExp = (int)data.exp + (int)data.GetLevelSumExp((int)data.level);
        if (itemExp==0) itemExp = (int)data.baseExp;
        addExp += itemExp; // 等级经验+已累计经验

        addExp = (int)(addExp * m_expFac);
        float activityVal = ActivityDataManager.getInstance().checkTrainAssistantActivity();
        addExp = (int)(addExp * (1 + activityVal / 100));
        return addExp;
    }

    /// <summary>
    /// Example: a general at level 10 whose exp would reach level 15 while the main hero is level
    /// 12 gets newLvl 12, newExp = GetLevelExp(12) and overflow true. It also sets data.bCurLevelUp
    /// when capping, even during a preview.
    /// </summary>
    bool ComputeUpgrade(int addExp)
    {
        bool overFlow = false;
        HeroData data = GetCurGeneralData();
        if (addExp == 0)
        {
            newLvl = (int)(data.level);
            newExp = (int)(data.exp);
            return overFlow;
        }
        data.ComputeLevelUp(addExp, out newLvl, out newExp);

        // 检查是否大于主角
        HeroData mainHero = HeroManager.instance.getMainHero();
        int main = (int)mainHero.level;
        if (newLvl > main)
        {
            newLvl = main;
            data.bCurLevelUp = (newLvl > (int)data.level);
            newExp = (int)data.GetLevelExp(newLvl);
            overFlow = true;
        }
        return overFlow;
    }

    void RefreshExpBar()
    {
        int addExp = ComputeExp();


        // 顶部
        if (curTotalExp != null)
        {
            curTotalExp.color = Color.white;
            curTotalExp.text = UITools.AddColorToText(SELF_EXP_COLOR, "+" + selfExp);
            if (activityExp > 0)
            {
                curTotalExp.text += UITools.AddColorToText(ACTIVITY_EXP_COLOR, "(+" + activityExp + ")");
            }
        }

        ComputeUpgrade(addExp);

        HeroData data = GetCurGeneralData();
        // When the level would not change, the current level label and bar are shown; otherwise
        // the target level label is shown. desExp is updated either way.
        bool bSame = (newLvl == (int)data.level);
        if (srcLevel)
        {
            SafeGameObject.SetActiveSafe(srcLevel.gameObject, bSame);
            srcLevel.text = string.Format("Lv{0}", data.level);
        }
        if (desLevel)
        {
            SafeGameObject.SetActiveSafe(desLevel.gameObject, !bSame);
            desLevel.text = string.Format("Lv{0}", newLvl);
        }

        if (srcExp)
        {
            SafeGameObject.SetActiveSafe(srcExp.gameObject, bSame);
            float maxExp = data.GetMaxEXPForLevel((int)data.level);
            srcExp.value = (int)data.exp/maxExp;
        }

        if (desExp)
        {

			float maxExp = data.GetMaxEXPForLevel(newLvl);
			desExp.value = newExp/maxExp;
        }
       
    }

    private HeroData GetCurGeneralData()
    {
        HeroData data = HeroManager.instance.getHero(m_uiMng.curHeroIdx);
        return data;
    }

    /// <summary>
    /// Previews adding one more hero to the current selection. This overwrites newLvl, newExp,
    /// selfExp and activityExp until the next RefreshExpBar.
    /// </summary>
    public bool IsExpOverFlow(int addIdx)
    {
        bool overFlow = false;
        int itemExp = GetExp(addIdx);
        int addExp = ComputeExp();
        addExp += itemExp;
        overFlow = ComputeUpgrade(addExp);
        return overFlow;
    }
}

/*
 * Fills the general property panel from the HeroData found by index: icon, stars, name, camp, sex,
 * weapon, level, experience, combat stats, both skill lists, and the fight and expedition markers.
 * The manager calls MyInit first, which caches the transform and GameObject that Show and Hide
 * rely on. The manager also assigns the two button delegates that OnFight and OnUpgrade forward
 * to. Show and Hide track bShown so repeated calls do nothing. When animated, they rotate the
 * panel 90 degrees around Y over 0.2 seconds, and a hide with a callback deactivates the panel and
 * reports back only when that tween finishes.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// UIGeneralProperty 是将领属性的UI类
/// </summary>
public class UIGeneralProperty : MonoBehaviour
{
    public UISprite icon;// 将领图标
	public UIGrid starGrid;//< 星级
    public UILabel name;// 名字 
    public UISprite country;// 国家
    public UISprite sex;// 性别
    public UISprite weapon;// 武器类型
    public UILabel level;//等级
    public UILabel expNum;//经验值

    /// <summary>
    /// Shown in place of expNum when the experience equals the next-level amount.
    /// </summary>
    public GameObject expFull;//经验已满
    public UIProgressBar expBar;//< 当前将领经验的进度
    public UILabel baseHp;//< 基础血量
    public UILabel baseAtk;
    public UILabel baseHit;
    public UILabel baseDef;
    public UILabel baseDodge;
    public UILabel baseCritical;

    public GameObject fightSign; //< 出战的标志
    public GameObject expeditionSign; //< 远征出战的标志
    public GameObject onFight;
    public GameObject onExpedition;
    public GameObject fightBtn; //< 出战按钮
    public GameObject upgradeBtn; //< 升级按钮
    public GameObject upgradeRedDot;//< 将领升级红点
    
    public GameObject skillObj;//< 技能对象
    public GameObject noneObj;//< 空的对象
    public GameObject DetailTip;//< 详细的提示
	public List<GameObject> starLst = new List<GameObject>();

    /// <summary>
    /// Cached by MyInit, so MyInit must run before Show, Hide or OnHideAnimFinished.
    /// </summary>
    private Transform m_transform; // 缓存的变换
    private GameObject m_gameObj; // 缓存的对象
    private UIGeneralManager m_uiMng;
    /// <summary>
    /// Last index passed to SetHeroData, which Refresh reuses.
    /// </summary>
    private int m_heroIdx;

    /// <summary>
    /// Stored by Hide and run by OnHideAnimFinished after the panel goes inactive.
    /// </summary>
    private EventDelegate.Callback m_hideCallBack;

    public delegate void OnBtnClickDel();
    public OnBtnClickDel onBtnUpgradeClick;
    public OnBtnClickDel onBtnFightClick;

    public List<UIExpeditionSkillIcon> expedition_skill = new List<UIExpeditionSkillIcon>();
    public List<UIGeneralSkillIcon> skillLst = new List<UIGeneralSkillIcon>();

	string FIGHT_IMG = "general_06";
	string EXPEDITION_IMG = "general_06_1";

    /// <summary>
    /// Starts true, so Show does no work until a Hide has run, apart from scheduling MyReActie.
    /// </summary>
    private bool bShown = true;

    public void MyInit(UIGeneralManager mng)
    {
        m_transform = transform;
        m_gameObj = gameObject;
        m_uiMng = mng;
    }

    //显示将领的数据
    public void SetHeroData(int idx)
    {
		// Stored before the null check, so Refresh retries the same index even when no data was
		// found.
		m_heroIdx = idx;
        HeroData data = MonoInstancePool.getInstance<HeroManager>().getHero(idx);
        if (data == null) { return; }
        icon.spriteName = data.icon;
        SetStar((int)data.starLevel);
        name.text = string.Format(TextDataManager.GetText("GENERAL_NAME"), data.name);
        
        if (country != null) { country.spriteName = GlobalFunc.GetIconByCamp((GlobalDef.CampType)data.camp); }
        if (sex != null) { sex.spriteName = GlobalFunc.GetSexFileName((int)data.sex); }
        if (weapon != null) { weapon.spriteName = GlobalFunc.GetIconByHeroType((GlobalDef.HeroType)data.heroType); }
        level.text = string.Format("Lv{0}", data.level);

        int next = (int)data.expByNextLv;
        int hav = (int)data.exp;
        // Exact equality switches to the full marker. The text is still set below, so switching
        // back shows current values.
        if (hav == next)
        {
            SafeGameObject.SetActiveSafe(expFull, true);
            SafeGameObject.SetActiveSafe(expNum.gameObject, false);
        }
        else
        {
            SafeGameObject.SetActiveSafe(expFull, false);
            SafeGameObject.SetActiveSafe(expNum.gameObject, true);
        }
        expNum.text = string.Format("{0} / {1}", hav, next);
        
        // Float division: 150 of 600 gives 0.25. A zero threshold gives Infinity or NaN instead of
        // an exception.
        expBar.value = ((float)hav) / ((float)next);
        int tmpInt = (int)data.getMaxPro((int)TBeProperty.HP);
        baseHp.text = tmpInt.ToString();
        // Attack and defence are shown with 100 added to the truncated stat value.
        tmpInt = (int)data.getMaxPro((int)TBeProperty.ATTACK) + 100;
        baseAtk.text = tmpInt.ToString();
        // Probabilities are fractions scaled to a whole percent, truncated toward zero: 0.256
        // shows as 25%.
        tmpInt = (int)( data.getMaxPro((int)TBeProperty.AttackProbability) * 100 );
        baseHit.text = tmpInt + "%";
        tmpInt = (int)data.getMaxPro((int)TBeProperty.DEFENCE) + 100;
        baseDef.text = tmpInt.ToString();
        tmpInt = (int)( data.getMaxPro((int)TBeProperty.RandomProbability) * 100 );
        baseDodge.text = tmpInt + "%";
        tmpInt = (int)( data.getMaxPro((int)TBeProperty.CriticalProbability) * 100 );
        baseCritical.text = tmpInt + "%";

        SetExSkill(data);
        SetSkill(data);

        RefreshFight(idx);
    }
	
	/// <summary>
	/// Derives two flags. bFight is true when idx equals HeroManager.curGeneralIdx, and
	/// bExpeditionFight comes from the hero's isExpedition. The fight button appears only when
	/// neither flag holds, and the upgrade red dot needs bFight plus CheckFightGeneralCanUpgrade.
	/// </summary>
	public void RefreshFight(int idx)
	{
		HeroManager _mng = HeroManager.instance;
		bool bFight = _mng.curGeneralIdx == idx;
		HeroData heroData = _mng.getGeneralHeroByIdx(idx);
		bool bExpeditionFight = (bool)heroData.isExpedition;
        // set fight sign icon
        if (fightSign != null)
        {
            SafeGameObject.SetActiveSafe(fightSign, bFight);
        }

        // set buttons
        if (onFight != null)
        {
            SafeGameObject.SetActiveSafe(onFight, bFight);
        }
        if (fightBtn != null)
        {
            SafeGameObject.SetActiveSafe(fightBtn, !bFight && !bExpeditionFight);
        }

        // set expedition sign icon
        if (expeditionSign != null)
        {
            SafeGameObject.SetActiveSafe(expeditionSign, bExpeditionFight);
        }
        if (onExpedition != null)
        {
            SafeGameObject.SetActiveSafe(onExpedition, bExpeditionFight);
        }

		if (upgradeRedDot)
		{
			bool bCan = _mng.CheckFightGeneralCanUpgrade();
			SafeGameObject.SetActiveSafe(upgradeRedDot, (bFight && bCan));
		}
	}

    /// <summary>
    /// Plays the fight sign's tween forward. It expects a UIPlayTween on fightSign.
    /// </summary>
    public void PlayOnFightEffect()
    {
        if (fightSign)
        {
            UIPlayTween pt = fightSign.GetComponent<UIPlayTween>();
            pt.Play(true);
        }
    }
	
    /// <summary>
    /// Activates the first nStar entries and hides the rest. For example, 3 stars over 5 entries
    /// shows entries 0 to 2. It then repositions the grid.
    /// </summary>
    private void SetStar(int nStar)
    {
        for (int i = 0; i < starLst.Count; ++i)
        {
            SafeGameObject.SetActiveSafe(starLst[i], i < nStar);
        }
        starGrid.Reposition();

        // 强制刷新星星颜色
        for (int i = 0; i < starLst.Count; i++)
        {
            UISprite sprite = starLst[i].GetComponent<UISprite>();
            sprite.SetDirty();
        }
    }

    /// <summary>
    /// Icons past the hero's expedition skill count are hidden. Skills beyond the number of icons
    /// are not shown.
    /// </summary>
    private void SetExSkill(HeroData data)
    {
        int num = data.GetExSkillCount();
        for (int i = 0; i < expedition_skill.Count; ++i)
        {
            UIExpeditionSkillIcon icon = expedition_skill[i];
            if (i < num)
            {
                int skillId = data.GetExSkillIdByIdx(i);
                icon.Show(skillId);
            }
            else
            {
                icon.Hide();
            }
        }
    }

    /// <summary>
    /// Fills skillLst in order. A training skill (trainid &gt; 0) takes slot 0 with type 0, then
    /// the hero's skills follow, the first as ACTIVE and the rest as PASSIVE. Example: a training
    /// skill plus 2 skills over 4 icons gives training, active, passive, hidden. nCount then
    /// chooses between skillObj and noneObj.
    /// </summary>
    private void SetSkill(HeroData data)
    {
        int nCount = 0;
        //训练技能
        if(data.trainid > 0)
        {
            skillLst[nCount].Show(data.trainid, 0);
            ++nCount;
        }

        int num = data.GetSkillCount();
        int idxChange = 0;
        
        // Starts after any training slot. idxChange walks the hero's skill list separately from
        // the icon index.
        for (int i = nCount; i < skillLst.Count; ++i)
        {
            UIGeneralSkillIcon icon = skillLst[i];
			if(idxChange < num)
            {
                SkillItem skill = data.getSkillByIdx(idxChange);
				int skillType = (idxChange == 0) ? (int)SkillManager.SkillType.ACTIVE : (int)SkillManager.SkillType.PASSIVE;
                icon.Show( skill.templateID, skillType );
                ++nCount;
                ++idxChange;
            }
            else
            {
                icon.Hide();
            }
        }
        SafeGameObject.SetActiveSafe(noneObj, nCount == 0);
        SafeGameObject.SetActiveSafe(skillObj, nCount > 0);
    }

    /// <summary>
    /// Any pending MyReActie is replaced by a fresh zero-delay Invoke. This happens even when the
    /// panel is already shown, before the bShown check returns.
    /// </summary>
    public void Show( bool bAnim = false )
    {
        CancelInvoke("MyReActie");
        Invoke("MyReActie", 0);
        if (bShown) {
            return;
        }
        bShown = true;
        if (bAnim)
        {
            SafeGameObject.SetActiveSafe(m_gameObj, true);
            Vector3 euler = Vector3.zero;
            euler.Set(0f, 90f, 0f);
            m_transform.rotation = Quaternion.Euler(euler);
            Quaternion quaternion = Quaternion.Euler(Vector3.zero);
            TweenRotation tw = TweenRotation.Begin(m_gameObj, 0.2f, quaternion);
            tw.SetOnFinished(null);
        }
        else
        {
            // Resets the rotation and stops any tweener, so a half-finished flip does not keep
            // rotating.
            m_transform.rotation = Quaternion.Euler(Vector3.zero);
            SafeGameObject.SetActiveSafe(m_gameObj, true);
            UITweener tw = GetComponent<UITweener>();
            if (tw) { tw.enabled = false; }
        }
    }


    /// <summary>
    /// Deactivates and reactivates the panel in one call, so its components and children receive
    /// OnDisable and then OnEnable again.
    /// </summary>
    private void MyReActie()
    {
        SafeGameObject.SetActiveSafe(this.gameObject, false);
        SafeGameObject.SetActiveSafe(this.gameObject, true);
    }


    /// <summary>
    /// Cancels any pending MyReActie first, since that would reactivate the panel after hiding.
    /// Without a callback, the panel stops its tweener and hides at once. With a callback, it
    /// rotates to 90 degrees over 0.2 seconds and leaves deactivation and the callback to
    /// OnHideAnimFinished.
    /// </summary>
    public void Hide(EventDelegate.Callback callBack = null)
    {
        CancelInvoke("MyReActie");
        if (!bShown) {
            return;
        }
        bShown = false;
        m_hideCallBack = callBack;
        if (callBack == null)
        {
            UITweener tw = GetComponent<UITweener>();
            if (tw) { tw.enabled = false; }
            SafeGameObject.SetActiveSafe(m_gameObj, false);
        }
        else
        {
            Vector3 euler = Vector3.zero;
            euler.Set(0f, 90f, 0f);
            Quaternion quaternion = Quaternion.Euler(euler);
            TweenRotation tw = TweenRotation.Begin(m_gameObj, 0.2f, quaternion);
            tw.SetOnFinished(new EventDelegate.Callback(OnHideAnimFinished));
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
    /// Button target that forwards to onBtnUpgradeClick when it is assigned. OnFight does the same
    /// for onBtnFightClick.
    /// </summary>
    public void OnUpgrade()
    {
        if (onBtnUpgradeClick != null)
        {
            onBtnUpgradeClick();
        }
    }

    public void OnFight()
    {
        if (onBtnFightClick != null)
        {
            onBtnFightClick();
        }
    }

    /// <summary>
    /// Hides the fight and upgrade buttons, the fight sign and the detail tip. A later RefreshFight
    /// turns fightBtn and fightSign back on as the fight state requires.
    /// </summary>
    public void HideAllButton()
    {
        SafeGameObject.SetActiveSafe(fightBtn, false);
        if (upgradeBtn != null)
        {
            SafeGameObject.SetActiveSafe(upgradeBtn, false);
        }

        if (fightSign != null)
        {
            SafeGameObject.SetActiveSafe(fightSign.gameObject, false);
        }

        if (DetailTip != null)
        {
            SafeGameObject.SetActiveSafe(DetailTip, false);
        }
    }

    public void Refresh()
    {
        // Reloads everything from the last index given to SetHeroData.
        SetHeroData(m_heroIdx);
    }
}

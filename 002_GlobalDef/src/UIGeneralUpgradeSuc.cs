/*
 * Shows the upgrade-success popup. Show activates it and fills the head, level, exp text, exp bar
 * and six stat labels from the given HeroData. A celebration effect is spawned the first time the
 * data is refreshed. Each refresh shows or hides the stat arrows according to the hero's
 * bCurLevelUp flag. MyInit must run first so the cached references are set.
 */
using UnityEngine;

// 升级成功弹窗

public class UIGeneralUpgradeSuc : MonoBehaviour
{
    // 将领头像
    public UIHeroHead hero;

    // 等级
    public UILabel level;
    // 经验数值
    public UILabel expNum;
    // 经验条
    public UIProgressBar expBar;

    // 生命
    public UILabel baseHp;
    // 命中
    public UILabel baseHit;
    // 攻击
    public UILabel baseAtk;
    // 闪避
    public UILabel baseDodge;
    // 防御
    public UILabel baseDef;
    // 暴击
    public UILabel baseCritical;

    // 绿箭头
    public GameObject hpArrow;
    public GameObject hitArrow;
    public GameObject atkArrow;
    public GameObject dodgeArrow;
    public GameObject defArrow;
    public GameObject criticalArrow;

    private Transform m_transform;
    private GameObject m_gameObj;
    private UIGeneralManager m_uiMng;
    private Transform m_effect;

    public void MyInit(UIGeneralManager mng)
    {
        m_transform = transform;
        m_gameObj = gameObject;
        m_uiMng = mng;
    }

    /// <summary>
    /// When bAnim is true this calls ShowAnim, whose body is empty, so the popup simply appears.
    /// </summary>
    public void Show(HeroData data, bool bAnim = false)
    {
        SafeGameObject.SetActiveSafe(m_gameObj, true);
        RefreshData(data);
        if (bAnim)
        {
            ShowAnim();
        }
    }
    /// <summary>
    /// The six stat arrows always share one state: all shown on a level-up, all hidden otherwise.
    /// </summary>
    void SetLevelUp(bool isLevelUp)
    {
        SafeGameObject.SetActiveSafe(hpArrow, isLevelUp);
        SafeGameObject.SetActiveSafe(hitArrow, isLevelUp);
        SafeGameObject.SetActiveSafe(atkArrow, isLevelUp);
        SafeGameObject.SetActiveSafe(dodgeArrow, isLevelUp);
        SafeGameObject.SetActiveSafe(defArrow, isLevelUp);
        SafeGameObject.SetActiveSafe(criticalArrow, isLevelUp);
    }

    public void Hide()
    {
        SafeGameObject.SetActiveSafe(gameObject, false);
    }

    private void RefreshData(HeroData data)
    {
        hero.SetHero(data);
        level.text = string.Format("Lv{0}", data.level);
        int nextLvlExp = (int)data.expByNextLv;
        int haveExp = (int)data.exp;
        expNum.text = string.Format("{0} / {1}", haveExp, nextLvlExp);
        // Ratio of current exp to the exp needed for the next level; for example, 30 of 120 gives
        // 0.25.
        expBar.value = (float)haveExp / nextLvlExp;
        baseHp.text = ((int)data.getMaxPro((int)GlobalDef.HeroProties.HERO_HP)).ToString(); // 生命
		
        // Attack and defence are shown as the stat value plus 100.
        baseAtk.text = ((int)data.getMaxPro((int)GlobalDef.HeroProties.HERO_ATTACK) + 100).ToString();
		
        // Hit, dodge and critical are stored as fractions and shown as truncated percents; for
        // example, 0.125 shows as 12%.
        baseHit.text = (int)(data.getMaxPro((int)GlobalDef.HeroProties.HERO_HITOR)*100) + "%";
		
        baseDef.text = ((int)data.getMaxPro((int)GlobalDef.HeroProties.HERO_DEFENCE) + 100).ToString();
		
        baseDodge.text = (int)(data.getMaxPro((int)GlobalDef.HeroProties.HERO_DODGE)*100) + "%";

        baseCritical.text = (int)(data.getMaxPro((int)GlobalDef.HeroProties.HERO_CRITICAL) * 100) + "%";
       
        // The effect is spawned only once and parented to this popup, so later refreshes reuse it
        // at its first position.
        if (m_effect == null)
        {
            m_effect = PrefabManager.Instance().Spawn("ef_UI_gongxihuode_2");
            m_effect.parent = transform;
            m_effect.position = hero.transform.position;
        }

        SetLevelUp(data.bCurLevelUp);
    }

    private void ShowAnim()
    {

    }

}

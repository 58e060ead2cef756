/*
 * Shows the button's effect only while the button lies inside the visible vertical band of its
 * parent scroll view. UpdateRedDot shows the red dot when a free general draw is available. Both
 * parent properties cache the assigned object's transform when set. Update does nothing until both
 * are assigned. needMoreHero estimates whether the other heroes hold enough exp to lift the
 * general to the main hero's level.
 */
using UnityEngine;

public class UIRollButton : MonoBehaviour
{
    [SerializeField]
    private GameObject redDot; // 红点

    [SerializeField]
    private GameObject effect; // 特效

    private Transform m_parentScrollViewTran;
    private UIScrollView m_parentScrollView;
    public UIScrollView parentScrollView
    {
        get
        {
            return m_parentScrollView;
        }
        set
        {
            m_parentScrollView = value;
            m_parentScrollViewTran = m_parentScrollView.transform;
        }
    }

    private Transform m_parentGridTran;
    private UIGrid m_parentGrid;
    public UIGrid parentGrid
    {
        set
        {
            m_parentGrid = value;
            m_parentGridTran = m_parentGrid.transform;
        }
        get
        {
            return m_parentGrid;
        }
    }
    private Transform m_transform;

    void Start()
    {
        m_transform = transform;
    }

    void Update()
    {

        if (parentScrollView != null && parentGrid != null)
        {
            // The button's position is taken as its own local position plus the grid's local
            // position.
            Vector3 myPos = m_transform.localPosition + m_parentGridTran.localPosition;

            // The centre of the visible area is the panel's base clip y plus the current clip
            // offset.
            float scrollViewOffset = parentScrollView.panel.baseClipRegion.y + parentScrollView.panel.clipOffset.y;

            Vector2 scrollViewSize = parentScrollView.panel.GetViewSize();
            // The band is the view height less half a cell at each end, widened by 20 on each
            // side. Example: centre 0, view height 600 and cell height 100 give edgeMin -270 and
            // edgeMax 270. A row at y = -280 hides its effect, and the comparisons are strict at
            // both edges.
            float edgeMin = scrollViewOffset - scrollViewSize.y * 0.5f + parentGrid.cellHeight * 0.5f - 20;
            float edgeMax = scrollViewOffset + scrollViewSize.y * 0.5f - parentGrid.cellHeight * 0.5f + 20;

            bool bShowEffect = (myPos.y < edgeMax && myPos.y > edgeMin);

            if (effect != null)
            {
                SafeGameObject.SetActiveSafe(effect, bShowEffect);
            }

        }
    }
    
    public void UpdateRedDot()
    {
        if (redDot != null)
        {
            bool showRedDot = UserData.instance.CheckGeneralLotteryCanFree();
            SafeGameObject.SetActiveSafe(redDot, showRedDot);
        }
    }

    /// <summary>
    /// Returns false when there is no general or it is already at or above the main hero's level.
    /// Otherwise the exp needed is the sum of GetMaxEXPForLevel from the general's level up to the
    /// main level, minus its current exp. The exp of other non-expedition heroes is added up, each
    /// worth exp plus level-sum exp (baseExp if that is 0), with no factor or bonus. The loop stops
    /// once the total is enough, and the method returns true only if it stays short.
    /// </summary>
    bool needMoreHero()
    {
        bool needMoreHero = true;
        HeroManager hm = HeroManager.instance;
        int mainLvl = (int)hm.getMainHero().level;
        HeroData gHero = hm.getGeneralHero();
        if (gHero == null)
            return false;
        if (mainLvl <= (int)gHero.level)
            return false;
        // 所差的经验总数
        int needExp = 0;
        int hlvl = (int)gHero.level;
        for ( ; hlvl < mainLvl; hlvl++)
        {
            // Example: a general at level 5 with 30 exp, a main hero at level 7, and per-level
            // caps of 100 and 150 need 100 + 150 - 30 = 220 exp.
            needExp += (int)gHero.GetMaxEXPForLevel(hlvl);
        }
        needExp -= (int)gHero.exp;
        int havExp = 0;
        int genCount = hm.getGeneralCount();
        for (hlvl = 0; hlvl < genCount; hlvl++)
        {
            HeroData data = hm.getHeroByIdx(hlvl);
            if (data != gHero && !data.isExpedition)
            { // 不是副将武将，又未处于阵容中
                int itemExp = (int)data.exp + (int)data.GetLevelSumExp((int)data.level);
                if (itemExp == 0)
                    itemExp = (int)data.baseExp;
                havExp += itemExp; // 等级经验+已累计经验
                if (havExp >= needExp)
                    break;
            }
        }
        if (havExp >= needExp)
        {
            needMoreHero = false;
        }
        return needMoreHero;
    }
}

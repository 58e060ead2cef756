/*
 * Drives the VIP level page: a progress bar toward a target level, the current and target level
 * sprites, and left/right paging over a scroll list of levels from 1 to 8. Enabling the page hides
 * the right side of the currency bar and arms a one-shot setup. The next Update then centers the
 * scroll on the user's level and calls refresh. Paging moves the scroll and then calls refresh, so
 * the target level follows the page being shown.
 */
using UnityEngine;

public class VIPSystem : MonoBehaviour {
    public UISprite curLevelIcon;
    public UISprite curLevelName;
    public UISprite nextLevelIcon;
    public UISprite nextLevelName;
    public UIProgressBar levelBar;
    public UILabel levelBarValue;
    public UILabel describeNum;
    public ScrollViewList_Pro vipScroll;
    public UIButton leftBtn;
    public UIButton rightBtn;
    public GameObject leftBtnBack;
    public GameObject rightBtnBack;
    public UILabel DesLabel;
    public GameObject NextLevel;
    private bool first = true;

    // Use this for initialization
    void Start () {
    }
	
	// Update is called once per frame
	void Update () {
        if (first) {
            first = false;

            int vipLevel = (int)MonoInstancePool.getInstance<UserData>().vipLevel;
            if (vipScroll.curShowLevel != vipLevel) {
                // Level 0 is centered as level 1, the lowest page that leftRightBtn allows.
                if (vipLevel <= 0) {
                    vipLevel = 1;
                }
                vipScroll.centerAtLevel(vipLevel);
            }

            refresh();
        }
    }

    void OnEnable()
    {
        UICurrencyManager.ShowRightVisble(false);
        first = true;
    }

    void OnDisable()
    {
        UICurrencyManager.ShowRightVisble(true);
    }

    public void refresh()
    {
        int vipLevel = (int)MonoInstancePool.getInstance<UserData>().vipLevel;

        int vipExp = (int)MonoInstancePool.getInstance<UserData>().vipExp;
        // Target level: at 8 it stays 8. Below that it is the shown scroll level if that is above
        // the user's level, and otherwise the next level. Example: a user at 3 viewing page 6
        // targets 6, and viewing page 2 targets 4.
        int nextLevel = 0;
        if (vipLevel == 8)
        {
            nextLevel = vipLevel;
        }
        else
        {
            nextLevel = (vipScroll.curShowLevel > vipLevel) ? (int)vipScroll.curShowLevel : vipLevel + 1;
        }

        int levelMaxVal = VipDataManager.staticData.getInt(nextLevel, "exp");

        setLevelIcon(vipLevel, nextLevel);
        levelBar.value = 0;
        // Experience is clamped to the target's requirement so the bar tops out at 1 and the
        // remaining amount never goes negative. Example: 250 of 500 gives a bar value of 0.5, the
        // text 250/500 and 250 remaining.
        if (vipExp > levelMaxVal)
        {
            vipExp = levelMaxVal;
        }
        levelBar.value = (float)vipExp / levelMaxVal;
        levelBarValue.text = string.Empty + vipExp + "/" + levelMaxVal;
        describeNum.text = TextDataManager.GetPriceText(string.Empty, levelMaxVal - vipExp, "UI_TEXT_RMB");
        leftRightBtn();

        // At level 8 the target equals the current level, so the description and next-level block
        // are hidden and the bar is forced full.
        if (vipLevel == 8)
        {
            SafeGameObject.SetActiveSafe(curLevelIcon.gameObject, true);
            DesLabel.gameObject.SetActive(false);
            levelBar.value = 1;
            SafeGameObject.SetActiveSafe(NextLevel, false);
        }
        else
        {
            SafeGameObject.SetActiveSafe(curLevelIcon.gameObject, true);
            SafeGameObject.SetActiveSafe(DesLabel.gameObject, true);
        }
    }

    public void FreshWhenScroll()
    {

    }

    public void leftPage()
    {
        vipScroll.scrollLeft();
        refresh();
    }

    public void rightPage()
    {
        vipScroll.scrollRight();
        refresh();
    }

    void leftRightBtn()
    {
        if (vipScroll.curShowLevel <= 1)
        {
            leftBtn.isEnabled = false;
            rightBtn.isEnabled = true;
        }
        else if (vipScroll.curShowLevel >= 8)
        {
            leftBtn.isEnabled = true;
            rightBtn.isEnabled = false;
        }
        else
        {
            leftBtn.isEnabled = true;
            rightBtn.isEnabled = true;
        }

        SafeGameObject.SetActiveSafe(leftBtnBack, leftBtn.isEnabled);
        SafeGameObject.SetActiveSafe(rightBtnBack, rightBtn.isEnabled);
    }

    void setLevelIcon(int level, int nextLevel)
    {
        curLevelIcon.spriteName = GlobalFunc.GetVipNumSpriteName(level);
        curLevelName.spriteName = GlobalFunc.GetVipNameSpriteName(level);

        nextLevelIcon.spriteName = GlobalFunc.GetVipNumSpriteName(nextLevel);
        nextLevelName.spriteName = GlobalFunc.GetVipNameSpriteName(nextLevel);

        curLevelIcon.MakePixelPerfect();
        curLevelName.MakePixelPerfect();
        nextLevelIcon.MakePixelPerfect();
        nextLevelName.MakePixelPerfect();
    }
}

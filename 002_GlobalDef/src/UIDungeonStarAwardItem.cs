/*
 * Draws one row of the star award list. SetData takes a star threshold, fills two award slots from
 * the star award table, and picks the take, taken or goto button from the player's total and the
 * taken record. Clicks hand the stored threshold back through takeEvent and gotoEvent, so the
 * owning list decides what taking or going does. SetAwardUI maps each award type to an atlas, a
 * sprite and a label.
 */
using UnityEngine;
using VitServer;

public class UIDungeonStarAwardItem : MonoBehaviour
{
    public UIAtlas heroAtlas;
    public UIAtlas iconAtlas;
    public UIAtlas equipAtlas;

    [SerializeField]
    private UILabel starNum;
    [SerializeField]
    private UISprite awardIcon1;
    [SerializeField]
    private UILabel awardLbl1;
    [SerializeField]
    private UISprite awardIcon2;
    [SerializeField]
    private UILabel awardLbl2;

    [SerializeField]
    private GameObject btnTaken;
    [SerializeField]
    private GameObject btnTake;
    [SerializeField]
    private GameObject btnGoto;
    [SerializeField]
    private UISprite bg;
    [SerializeField]
    private UISprite arrow;
    [SerializeField]
    private GameObject cursor;
    [SerializeField]
    private UILabel playerStarNum;

    /// <summary>
    /// Handlers receive the row's star threshold.
    /// </summary>
    public delegate void OnBtnClick(int nStar);

    public OnBtnClick takeEvent;

    public OnBtnClick gotoEvent;

    /// <summary>
    /// Set by SetData and passed back by both click handlers. It starts at 0, so SetData should
    /// come first.
    /// </summary>
    private int m_nStar;

    /// <summary>
    /// The background and arrow sprite names are switched only on whether the award is taken.
    /// </summary>
    private string BG_FINISHED = "everyday_task_05";
    private string BG_UNFINISHED = "everyday_task_04";

    private string BG_ARROW_FINISHED = "main_city_33_1";
    private string BG_ARROW_UNFINISHED = "main_city_33";

    public void Show()
    {
        SafeGameObject.SetActiveSafe(gameObject, true);
    }

    public void Hide()
    {
        SafeGameObject.SetActiveSafe(gameObject, false);
    }

    /// <summary>
    /// A negative nPlayerStar, which is the default, hides the cursor. Any value of zero or more
    /// shows it with an "x" count, e.g. "x12".
    /// </summary>
    public void SetData(int nStar, int nPlayerStar = -1)
    {
        if (nPlayerStar >= 0)
        {
            if (null != cursor)
            {
                SafeGameObject.SetActiveSafe(cursor, true);
            }
            if (null != playerStarNum)
            {
                playerStarNum.text = "x" + nPlayerStar;
            }
        }
        else
        {
            if (null != cursor)
            {
                SafeGameObject.SetActiveSafe(cursor, false);
            }
        }

        m_nStar = nStar;
        if (null != starNum)
        {
            starNum.text = "x" + nStar;
        }

        //star_award数据库格式(template_star_award.csv)
        //奖励类型:1装备奖励，2物品奖励，3宝箱奖励，4元宝奖励，5英雄奖励，6银两奖励
        //类型，ID，数量

        int nAwardType1 = StaticStar_award.Instance().getInt(nStar, "awardtype1");
        int nAwardID1 = StaticStar_award.Instance().getInt(nStar, "awardid1");
        int nAwardNum1 = StaticStar_award.Instance().getInt(nStar, "awardcount1");

        // Both slots read type, ID and count columns keyed by the threshold; the second slot uses
        // the columns ending in 2.
        SetAwardUI(awardIcon1, awardLbl1, nAwardType1, nAwardID1, nAwardNum1);

        int nAwardType2 = StaticStar_award.Instance().getInt(nStar, "awardtype2");
        int nAwardID2 = StaticStar_award.Instance().getInt(nStar, "awardid2");
        int nAwardNum2 = StaticStar_award.Instance().getInt(nStar, "awardcount2");

        SetAwardUI(awardIcon2, awardLbl2, nAwardType2, nAwardID2, nAwardNum2);

        // Below the threshold, only goto shows. At or above it, take shows if the award is untaken
        // and taken shows if it is taken. Example: total 30 with threshold 40 gives goto; with
        // threshold 20 untaken, it gives take.
        int nTotal = DungeonDataManager.instance.GetTotalStar();
        bool bTaken = DungeonDataManager.instance.HasStarAwardTaken(nStar);
        if (nTotal >= nStar)
        {
            SafeGameObject.SetActiveSafe(btnTake, !bTaken);
            SafeGameObject.SetActiveSafe(btnGoto, false);
            SafeGameObject.SetActiveSafe(btnTaken, bTaken);
        }
        else
        {
            SafeGameObject.SetActiveSafe(btnTake, false);
            SafeGameObject.SetActiveSafe(btnGoto, true);
            SafeGameObject.SetActiveSafe(btnTaken, false);
        }

        // These follow only the taken flag, not whether the threshold has been reached.
        bg.spriteName = bTaken ? BG_FINISHED : BG_UNFINISHED;
        arrow.spriteName = bTaken ? BG_ARROW_FINISHED : BG_ARROW_UNFINISHED;
    }

    /// <summary>
    /// Does nothing if either widget is missing. Chest, arena honour and unlisted types, and
    /// entries failing their type's ID or count check, leave the slot's previous atlas, sprite and
    /// label untouched.
    /// </summary>
    void SetAwardUI(UISprite awardIcon, UILabel awardLbl, int _type, int _id, int _num)
    {
        if (awardIcon != null && awardLbl != null)
        {
            switch (_type)
            {
                case (int)GlobalDef.AWARD_TYPE.AT_EQUIPMENT: // 装备
                    // Equipment needs only a positive ID and shows its name, not a count;
                    // materials and heroes need both ID and count.
                    if (_id > 0)
                    {
                        awardIcon.atlas = equipAtlas;
                        string iconName = StaticEquipment.Instance().getStr(_id,"icon");
                        awardIcon.spriteName = iconName;

                        string name = TextDataManager.GetStrFromStaticData(StaticEquipment.Instance(), _id, "name");
                        awardLbl.text = name;
                    }
                    break;
                case (int)GlobalDef.AWARD_TYPE.AT_TRIM: // 材料
                    if ((_id > 0) && (_num > 0))
                    {
                        awardIcon.atlas = iconAtlas;
                        string iconName = StaticMaterial.Instance().getStr(_id, "icon");
                        awardIcon.spriteName = iconName;

                        string name = StaticMaterial.Instance().getStr(_id, "name");
                        awardLbl.text = name;
                    }
                    break;
                case (int)GlobalDef.AWARD_TYPE.AT_CHEST: // 宝箱
                    break;
                // Currency and experience use fixed sprites and show the count as "x" plus the
                // number, e.g. "x500".
                case (int)GlobalDef.AWARD_TYPE.AT_CURRENCY_DIAMOND: // 钻石
                    if (_num > 0)
                    {
                        awardIcon.atlas = iconAtlas ;
                        awardIcon.spriteName = "ui_mon_yuanbao1";
                        awardLbl.text = "x" + _num;
                    }
                    break;
                case (int)GlobalDef.AWARD_TYPE.AT_CHARACTER: // 角色
                    if ((_id > 0) && (_num > 0))
                    {
                        awardIcon.atlas = heroAtlas;
                        string iconName = StaticHero.Instance().getStr(_id, "icon");
                        awardIcon.spriteName = iconName;

                        string name = TextDataManager.GetStrFromStaticData(StaticHero.Instance(), _id, "name");
                        awardLbl.text = name;
                    }
                    break;
                case (int)GlobalDef.AWARD_TYPE.AT_CURRENCY_GOLD: // 金币
                    if(_num > 0)
                    {
                        awardIcon.atlas = iconAtlas ;
                        awardIcon.spriteName = "ui_mon_yinliang1";
                        awardLbl.text = "x" + _num;
                    }
                    break;
                case (int)GlobalDef.AWARD_TYPE.AT_ARENAHONOUR: // 竞技场荣誉
                        break;
                case (int)GlobalDef.AWARD_TYPE.AT_EXP: // 经验
                    if (_num > 0)
                    {
                        awardIcon.atlas = iconAtlas ;
                        awardIcon.spriteName = "item_exp_c6";
                        awardLbl.text = "x" + _num;
                    }
                    break;
                default:
                    break;
            }
        }
    }

    public void OnTakeClick()
    {
        // The handler is optional; with none assigned, the click does nothing.
        if (takeEvent != null)
        {
            takeEvent(m_nStar);
        }
    }

    public void OnGotoClick()
    {
        if (gotoEvent != null)
        {
            gotoEvent(m_nStar);
        }
    }
}

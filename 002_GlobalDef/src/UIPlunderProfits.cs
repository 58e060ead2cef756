/*
 * Shows the player's plunder statistics: defense losses and attack wins from DungeonDataManager
 * counters, plus today's extra gold, diamond and material totals taken from the server's daily
 * collection list. UpdateUI runs the base collection refresh first, then fills each label, and
 * SetNum turns each signed amount into colored text.
 */
using UnityEngine;

public class UIPlunderProfits : UICollectionManager
{
    [SerializeField]
    private UILabel defLose;
    [SerializeField]
    private UILabel atkWin;
    [SerializeField]
    private Color addColor;
    [SerializeField]
    private Color subColor;

    [SerializeField]
    private UILabel todayGold;
    [SerializeField]
    private UILabel todayDiamond;
    [SerializeField]
    private UILabel todayMat;

    public override void UpdateUI()
    {
        base.UpdateUI();

        DungeonDataManager mgr = DungeonDataManager.instance;

        // The double negation uses Unity's object-to-bool conversion, so an unassigned or
        // destroyed label is skipped and the other labels still update.
        if (!!defLose)
        {
            string str = TextDataManager.GetText("UI_TEXT_PLUNDER_DEF_LOSE_COUNT");
            defLose.text = string.Format(str, mgr.defFail);
        }

        if (!!atkWin)
        {
            string str = TextDataManager.GetText("UI_TEXT_PLUNDER_ATK_WIN_COUNT");
            atkWin.text = string.Format(str, mgr.atkSuc);
        }

        var itemList = mgr.GetServerTodayExtraCollectionData();

        DungeonCollectionData gold = mgr.GetCollectionDataByType(itemList, (int)CollectionValueData.enType.gold);
        DungeonCollectionData diamond = mgr.GetCollectionDataByType(itemList, (int)CollectionValueData.enType.diamond);
        DungeonCollectionData material = mgr.GetCollectionDataByType(itemList, (int)CollectionValueData.enType.materials);

        SetNum(todayGold, gold);
        SetNum(todayDiamond, diamond);
        SetNum(todayMat, material);
    }

    void SetNum(UILabel lbl, DungeonCollectionData item)
    {
        if (!!lbl)
        {
            // A type missing from today's list comes back as null and is shown as 0. Example: 120
            // gives "+120" in addColor, -30 gives "-30" in subColor because the number keeps its
            // own minus, and 0 gives "0" in white.
            int num = 0;
            if (item != null)
            {
                num = item.m_num;
            }

            if (num > 0)
            {
                lbl.text = "+" + num;
                lbl.color = addColor;
            }
            else if (num < 0)
            {
                lbl.text = string.Empty + num;
                lbl.color = subColor;
            }
            else
            {
                lbl.text = num.ToString();
                lbl.color = Color.white;
            }
        }
    }
}

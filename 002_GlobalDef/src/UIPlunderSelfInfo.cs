/*
 * Extends the shared plunder player panel with the remaining daily plunder count, computed as the
 * daily maximum minus the plunders used; for example, a maximum of 5 with 2 used formats 3 and 5.
 */
using UnityEngine;

public class UIPlunderSelfInfo : UIPlunderPlayerInfo
{
    [SerializeField]
    private UILabel plunderCount;

    public override void SetData(VitServer.PlunderPlayerDataSimple _data)
    {
        base.SetData(_data);

        // 剩余夺宝次数
        if ( !!plunderCount)
        {
            string str = TextDataManager.GetText("UI_TEXT_PLUNDER_FIGHT_COUNT");
            PlunderDataManager mgr = PlunderDataManager.instance;
            int remainCount = (int)mgr.dailyPlunderCountMax - mgr.dailyPlunderCount;
            plunderCount.text = string.Format( str, remainCount, mgr.dailyPlunderCountMax);
        }
    }
}

/*
 * Renders one plunder history row: whether the player attacked or defended, won or lost, the
 * opponent name, how long ago it happened and the resources gained or lost. SetData reads a
 * PlunderRecordListItem once and writes every assigned widget, while Hide and Show toggle the
 * whole row. Resource amounts appear only for an attack win, in green with a plus sign, or a
 * defense loss, in red; for the other two outcomes the award grid is hidden.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIPlunderRecordListItem : MonoBehaviour
{
    [SerializeField]
    private UISprite stateIcon;

    [SerializeField]
    private UILabel recordAction;

    [SerializeField]
    private UILabel playerName;

    [SerializeField]
    private UILabel recordTime;

    [SerializeField]
    private UILabel resState;

    [SerializeField]
    private List<UILabel> awardList = new List<UILabel>();

    [SerializeField]
    private UIGrid awardGrid;

    [SerializeField]
    private Color ATK_COLOR;
    [SerializeField]
    private Color DEF_COLOR;

    public void Hide()
    {
        SafeGameObject.SetActiveSafe(gameObject, false);
    }

    public void Show()
    {
        SafeGameObject.SetActiveSafe(gameObject, true);
    }

    public void SetData(PlunderRecordListItem _data)
    {
        // 状态图标 胜利
        if ( !!stateIcon)
        {
            stateIcon.spriteName = _data.state ? "lueduo_02" : "lueduo_03";
        }

        if (!!recordAction)
        {
            // action true means an attack and false a defense; the same flag picks both the text
            // key and the label color.
            string actionKey = _data.action ? "UI_TEXT_PLUNDER_RECORD_ATK" : "UI_TEXT_PLUNDER_RECORD_DEF";
            recordAction.text = TextDataManager.GetText(actionKey);
            recordAction.color = _data.action ? ATK_COLOR : DEF_COLOR;
        }

        if (!!playerName)
        {
            playerName.text = _data.playerName;
        }

        if (!!recordTime)
        {
            string strTimeFormat = string.Empty;
            int timeValue = 0;

            long now = GlobalFunc.getNowTimestamp2();
            int subTime = (int)(now - _data.recordTime);

            // Elapsed seconds are cut to whole minutes, then split into minutes within the hour,
            // hours within the day (held in sec) and whole days. Example: 90061 s gives 1501 min,
            // so min = 1, sec = 25 % 24 = 1 and day = 1.
            int subToSec = subTime / 60;
            int min = subToSec % 60;    // 分钟

            subToSec = subToSec / 60;
            int sec = subToSec % 24;  // 小时

            subToSec = subToSec / 24;
            int day = subToSec;           // 天

            // Only the largest nonzero unit is shown, so the 90061 s example reads as 1 day.
            // Anything under a minute, including a record time later than now, falls to the last
            // branch and reads as 1 minute.
            if (day > 0)
            {
                strTimeFormat = TextDataManager.GetText("UI_TEXT_PLUNDER_RECORD_TIME_DAY");
                timeValue = day;
            }
            else if (sec > 0)
            {
                strTimeFormat = TextDataManager.GetText("UI_TEXT_PLUNDER_RECORD_TIME_HOUR");
                timeValue = sec;
            }
            else if (min > 0)
            {
                strTimeFormat = TextDataManager.GetText("UI_TEXT_PLUNDER_RECORD_TIME_MINUTE");
                timeValue = min;
            }
            else
            {
                strTimeFormat = TextDataManager.GetText("UI_TEXT_PLUNDER_RECORD_TIME_MINUTE");
                timeValue = 1;
            }

            recordTime.text = string.Format(strTimeFormat, timeValue);
        }

        if (!!resState)
        {
            string stateKey = string.Empty;

            if (_data.state)    // 胜利
            {
                stateKey = _data.action ? "UI_TEXT_PLUNDER_RECORD_ATK_WIN" : "UI_TEXT_PLUNDER_RECORD_DEF_WIN";
            }
            else                // 失败
            {
                stateKey = _data.action ? "UI_TEXT_PLUNDER_RECORD_ATK_LOSE" : "UI_TEXT_PLUNDER_RECORD_DEF_LOSE";
            }

            resState.text = TextDataManager.GetText(stateKey);
            resState.color = _data.state ? Color.green : Color.red;
        }

        // awardList must hold at least three labels, in gold, diamond and material order, for the
        // two branches that index it.
        if (_data.action && _data.state)
        {
            // 攻胜利，显示所有
            if ( !!awardGrid)
            {
                SafeGameObject.SetActiveSafe(awardGrid.gameObject, true);
            }

            string goldStr = TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD");
            SetAwardValue(_data.awardGold, awardList[0], goldStr, true);

            string diamondStr = TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND");
            SetAwardValue(_data.awardDiamond, awardList[1], diamondStr, true);

            string materialStr = TextDataManager.GetText("UI_TEXT_MATERIAL_L4");
            SetAwardValue(_data.awardMaterial, awardList[2], materialStr, true);
        }
        else if (!_data.action && !_data.state)
        {
            if (!!awardGrid)
            {
                SafeGameObject.SetActiveSafe(awardGrid.gameObject, true);
            }

            string goldStr = TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD");
            SetAwardValue(_data.awardGold, awardList[0], goldStr, false);

            string diamondStr = TextDataManager.GetText("UI_TEXT_ITEM_NAME_DIAMOND");
            SetAwardValue(_data.awardDiamond, awardList[1], diamondStr, false);

            string materialStr = TextDataManager.GetText("UI_TEXT_MATERIAL_L4");
            SetAwardValue(_data.awardMaterial, awardList[2], materialStr, false);
        }
        else
        {
            // 设置不显示
            if (!!awardGrid)
            {
                SafeGameObject.SetActiveSafe(awardGrid.gameObject, false);
            }
        }
    }

    /// <summary>
    /// Hides the label when the amount is 0. Otherwise it writes the item name followed by NGUI
    /// color markup: 500 as a gain becomes the name plus [00FF00]+500[-] in green, and as a loss
    /// the same amount in red with no sign added.
    /// </summary>
    void SetAwardValue(int _award, UILabel _awardTxt, string _awardName, bool _bAdd)
    {
        bool bShow = _award != 0;

        SafeGameObject.SetActiveSafe(_awardTxt.gameObject, bShow);

        if (bShow)
        {
            _awardTxt.text = _awardName + (_bAdd ? "[00FF00]+" : "[FF0000]") + _award + "[-]";
        }
    }
}

/*
 * One row of the achievement list. SetData looks up the achievement's static data by id and fills
 * in the labels, progress bar, award slots and the claim, finished and unfinished markers.
 * OnClickGet claims the achievement, shows the reward window under UIParent, and sets the data
 * manager's isDirty flag so the list gets rebuilt. The GM button, shown only in test mode, writes
 * the goal value into the statistics record.
 */
using UnityEngine;

public class UIAchievementItem : MonoBehaviour
{
    public delegate void OnClickEvent();

    public UILabel achievementPoint;
    public UILabel name;
    public UILabel dec;
    public UIProgressBar progressBar;
    public UILabel progressNum;
    public UIAtlas heroAtlas;
    public UIAtlas iconAtlas;
    public UIAtlas equipAtlas;
    public GameObject award1;
    public UISprite award1Icon;
    public UILabel award1Num;
    public GameObject award2;
    public UISprite award2Icon;
    public UILabel award2Num;
    public GameObject btnGet;
    public GameObject labelGet;
    public GameObject finishedSign;
    public GameObject unfinishedSign;
    public UISprite bg;
    public GameObject Mask;
    public GameObject btnGM;

    /// <summary>
    /// Optional callback, run after a claim once the dirty flag has been set.
    /// </summary>
    public OnClickEvent onClickGet;

    public int id { get; set; }
    public GameObject UIParent { get; set; }

    public void OnClickGet()
    {
        Debug.Log("get on click");
        AchievementData data = AchievementDataManager.instance.GetStaticData(id);
        // The finished flag read below reflects the state after Run.
        data.Run();
        UIShowSuccessWindow.instance.Show(UIParent, data.GetShowItems());
        SafeGameObject.SetActiveSafe(btnGet, !data.finished);
        SafeGameObject.SetActiveSafe(finishedSign, data.finished);
        SafeGameObject.SetActiveSafe(Mask, data.finished);

        // The list manager checks this flag each frame and rebuilds the visible list when it is
        // set.
        AchievementDataManager.instance.isDirty = true;
        if (onClickGet != null)
        {
            onClickGet();
        }
    }

    public void Show()
    {
        SafeGameObject.SetActiveSafe(gameObject, true);
    }

    public void Hide()
    {
        SafeGameObject.SetActiveSafe(gameObject, false);
    }

    /*
	 * _id	int	成就ID
	 * 
	 * 
	 */
    public void SetData(int _id)
    {
        id = _id;
        AchievementData data = AchievementDataManager.instance.GetStaticData(_id);
        achievementPoint.text = data.achievement_point + string.Empty;
        name.text = data.name;
        dec.text = data.describe;
        // Progress is cur divided by num_1 as floats, after truncating both to int. For example,
        // cur 3 and num_1 10 give 0.3.
        float value = (float)((int)data.cur) / (float)((int)data.num_1);
        progressBar.value = value;

        //控制进度条的显示
        UIProgressThumb thumb = progressBar.GetComponent<UIProgressThumb>();
        if (thumb != null)
        {
            thumb.OnValueChanged();
        }

        progressNum.text = string.Format("{0} / {1}", data.cur, data.num_1);
        if ((int)data.awardtype1 != 0)
        {
            SafeGameObject.SetActiveSafe(award1, true);
            // Award type 1 uses the equipment atlas; any other nonzero type uses the icon atlas.
            award1Icon.atlas = ((int)data.awardtype1 == 1) ? equipAtlas : iconAtlas;
            award1Icon.spriteName = AchievementData.GetAwardSpriteNameByType((int)data.awardtype1, (int)data.awardid1);
            award1Num.text = data.awardcount1 + string.Empty;
        }
        else
        {
            SafeGameObject.SetActiveSafe(award1, false);
        }
        // The second award slot is always shown, with the achievement point count.
        SafeGameObject.SetActiveSafe(award2, true);
        award2Num.text = data.achievement_point + string.Empty;

        // Once the goal is reached, the claim button shows until the achievement is finished, and
        // then the finished sign and mask replace it. Below the goal, only the unfinished sign
        // shows.
        if ((int)data.cur >= (int)data.num_1)
        {
            SafeGameObject.SetActiveSafe(btnGet, !data.finished);
            SafeGameObject.SetActiveSafe(finishedSign, data.finished);
            SafeGameObject.SetActiveSafe(Mask, data.finished);
            SafeGameObject.SetActiveSafe(unfinishedSign, false);
        }
        else
        {
            SafeGameObject.SetActiveSafe(btnGet, false);
            SafeGameObject.SetActiveSafe(finishedSign, false);
            SafeGameObject.SetActiveSafe(Mask, false);
            SafeGameObject.SetActiveSafe(unfinishedSign, true);
        }
        SafeGameObject.SetActiveSafe(btnGM, AchievementDataManager.instance.TestOn);

    }

    public void GMFinishItem()
    {
        if (AchievementDataManager.instance.TestOn)
        {
            AchievementData data = AchievementDataManager.instance.GetStaticData(id);
            // Writes the goal count num_1 into the record under this achievement's dataKey.
            DataStatistics.instance.SetRecord(data.dataKey, (int)data.num_1, false, false);
        }
    }
}

/*
 * Fills one daily-task row from a DailyTaskItem and its template's static data, and hands button
 * clicks to whatever takeEvent and gotoEvent handlers the owning list assigned. SetData stores the
 * record that both click handlers later pass on, so it has to run before the row is clicked.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class UIDailyTaskItem : MonoBehaviour
{
	public GameObject   btnTake;
	public GameObject	btnGoto;
	public UISprite awardIcon;
	public UILabel awardNum;
	public UISprite bg;
	public UILabel name;
	public UILabel desc;
	public UIProgressBar progressBar;
	public UILabel progressNum;
	public UILabel expNum;

	Color COLOR_UNFINISHED = new Color (0xfd / 255.0f, 0x1b / 255.0f, 0x1a / 255.0f);
	Color COLOR_FINISHED = new Color (0x28 / 255.0f, 0xf3 / 255.0f, 0x21 / 255.0f);

	private string BG_FINISHED = "everyday_task_05";
	private string BG_UNFINISHED = "everyday_task_04";

	private GameObject m_gameObj;
	private Transform m_transform;

	public delegate void OnBtnClick(DailyTaskItem data);
	public OnBtnClick takeEvent;
	public OnBtnClick gotoEvent;

	private DailyTaskItem m_data;

	public bool SetData(DailyTaskItem data)
	{
		m_data = data;

		// A finished task returns false before any widget changes, so the row still shows the
		// previous record's text even though m_data has already been replaced.
		if (data.finished) {
			return false;
		}

		int templateID=data.templateID;

		DailyTaskData staticData = DailyTaskDataManager.GetStaticData(templateID);

		name.text = staticData.name;

		string textTemp = staticData.decribe;

		// The template description is a format string, and the task's total fills its {0} slot.
		desc.text = string.Format(textTemp, data.total);

		// Progress is clamped for display: with cur 7 and total 5 the bar is full and the label
		// reads "5 / 5".
		if (data.cur > data.total)
		{
			progressBar.value = 1;
			progressNum.text = string.Format("{0} / {1}", data.total, data.total);
		}
		else
		{
			// With cur 2 and total 5 the bar is at 0.4 and the label reads "2 / 5".
			progressBar.value = (float)data.cur / (float)(data.total);
			progressNum.text = string.Format("{0} / {1}", data.cur, data.total);
		}

		// Reaching the total exactly counts as complete, so the row offers the take button instead
		// of the goto button.
		if (data.cur >= data.total)
		{
			bg.spriteName = BG_FINISHED;
			
			SafeGameObject.SetActiveSafe(btnTake, true);
			SafeGameObject.SetActiveSafe(btnGoto, false);
		}
		else {
			bg.spriteName = BG_UNFINISHED;
			SafeGameObject.SetActiveSafe(btnTake, false);
			SafeGameObject.SetActiveSafe(btnGoto, true);
		}
		
		awardIcon.spriteName = DailyTaskData.GetAwardSpriteNameByType(staticData.awardType);
		awardNum.text = staticData.awardNum.ToString();
		expNum.text = staticData.exp.ToString();

		return true;
	}

	public void OnTakeClick()
	{
		if (takeEvent != null)
		{
			// Passes the record from the most recent SetData call.
			takeEvent(m_data);
		}
	}

	public void OnGotoClick()
	{
		if (gotoEvent != null)
		{
			gotoEvent(m_data);
		}
	}

	public void Show()
	{
		SafeGameObject.SetActiveSafe(this.gameObject, true);
	}

	public void Hide()
	{
		SafeGameObject.SetActiveSafe(this.gameObject, false);
	}

}

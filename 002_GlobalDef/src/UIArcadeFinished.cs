using UnityEngine;
using System.Collections.Generic;

// Arcade run statistics: one row per stage of the run and the summed score and grade; Back returns to the menu.
public class UIArcadeFinished : MonoBehaviour
{
	public UIArcadeScore prbScore;
	public UIGrid grid;
	public UILabel labSumScore;
	public UISprite sprSumLevel;

	private List<UIArcadeScore> rows = new List<UIArcadeScore>();

	public void Show()
	{
		SafeGameObject.SetActiveSafe(gameObject, true);

		int count = ArcadeCtrl.Last_Level_ID - ArcadeCtrl.First_Level_ID + 1;
		KMTools.ShowRows(rows, count, grid, prbScore);
		for (int i = 0; i < count; ++i)
		{
			UIArcadeScore row = rows[i];
			if (i < ArcadeCtrl.listRecord.Count)
			{
				row.SetScore(i + 1, ArcadeCtrl.listRecord[i].level, ArcadeCtrl.listRecord[i].score);
			}
			else
			{
				row.SetNull(i + 1);
			}
		}

		if (labSumScore) labSumScore.text = ArcadeCtrl.sumRecord.score.ToString();
		if (sprSumLevel) sprSumLevel.spriteName = UIArcadeScore.GetSprNameByScoreLevel(ArcadeCtrl.sumRecord.level, false);
	}

	public void BtnBack()
	{
		SceneCtrl.ToMenu();
	}
}

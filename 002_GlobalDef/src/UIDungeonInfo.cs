/*
 * SetData has to run before OnBtnFight, because it stores the stage id that the button later
 * charges for and enters. SetData also fills the labels and stars from the dungeon's static data
 * and from its DungeonItem entry.
 */
using UnityEngine;
using System.Collections.Generic;

// Stage info pop-up of the dungeon map: name, story text, stamina cost and stars; Fight pays the stamina and enters the stage.
public class UIDungeonInfo : MonoBehaviour
{
	public UILabel dungeonName;
	public UILabel desc;
	public UILabel energy;
	public List<GameObject> starLst = new List<GameObject>();

	private int m_dungeonID;

	public int dungeonID { get { return m_dungeonID; } }

	public void SetData(int _id)
	{
		m_dungeonID = _id;
		DungeonData data = DungeonDataManager.GetStaticData(_id);
		if (dungeonName) dungeonName.text = data.name;
		if (desc) desc.text = TextDataManager.GetStrFromStaticData(StaticDungeon.Instance(), _id, "txt");
		if (energy) energy.text = DungeonItem.GetData(_id).energy.ToString();
		// Stars light in order: a stage with 2 stars and three star objects shows the first two
		// and hides the third.
		for (int i = 0; i < starLst.Count; ++i)
		{
			SafeGameObject.SetActiveSafe(starLst[i], i < data.star);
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

	public void OnBtnFight()
	{
		int cost = DungeonItem.GetData(m_dungeonID).energy;
		if (!UserData.instance.CanSubStamina(cost))
		{
			UITipManager.instance.ShowNormal("Tip_NoStamina");
			return;
		}
		// A stage that costs 0 stamina skips the spend, after CanSubStamina has already allowed
		// it.
		if (cost > 0)
		{
			UserData.instance.subMoney(GlobalDef.MoneyType.STAMINA, cost);
		}
		// The current dungeon id and the level data both point at this stage before the switch to
		// the game scene.
		LevelData.curDungeonId = m_dungeonID;
		LevelData.SetData(m_dungeonID, 1);
		SceneCtrl.ToGame();
	}
}

using UnityEngine;

// One of the three stage goals in the battle HUD: its text and whether its star is already earned.
public class UILevelAchievem : MonoBehaviour
{
	public UILabel desc;
	public GameObject doneSign;

	public void Init(int index)
	{
		if (desc)
		{
			desc.text = TextDataManager.GetText("UI_TEXT_LEVEL_ACHIEVEM_" + index);
		}
		DungeonData data = DungeonDataManager.GetStaticData(LevelData.curDungeonId);
		SafeGameObject.SetActiveSafe(doneSign, data != null && index < data.starLst.Count && data.starLst[index]);
	}
}

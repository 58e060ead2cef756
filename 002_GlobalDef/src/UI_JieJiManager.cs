using UnityEngine;
using System.Collections.Generic;

// Arcade screen: the ranking ArcadeRankManager holds with the player's own place, the three starting heroes of
// Data_JiejiHeroManager to choose from, and the start button that sets up the chosen hero and enters the first
// arcade stage.
public class UI_JieJiManager : MonoBehaviour
{
	public UIGrid grid;
	public UILabel prbRow;
	public UILabel selfRank;
	public UILabel selfScore;
	// One per starting hero (arcade_init rows 1 to 3); a tap chooses it.
	public UILabel[] heroes;
	public UISprite[] weapons;
	public GameObject[] selectSigns;

	private List<UILabel> rows = new List<UILabel>();

	void OnEnable()
	{
		Data_JiejiHeroManager heroMgr = Data_JiejiHeroManager.Instance();
		for (int i = 0; i < heroes.Length; ++i)
		{
			int idx = i + 1;
			heroes[i].text = TextDataManager.GetStrFromStaticData(StaticArcade_init.Instance(), idx, "name");
			weapons[i].spriteName = StaticEquipment.Instance().getStr(heroMgr.GetArcadeHeroInfoByIdx(i).weapon_id, "icon");
			UIEventListener.Get(heroes[i].gameObject).onClick = go => SelectHero(idx);
		}
		SelectHero(heroMgr.CurSelectHeroTemplateID > 0 ? heroMgr.CurSelectHeroTemplateID : 1);
		ArcadeRankManager.Instance().bDirty = true;
	}

	void Update()
	{
		if (ArcadeRankManager.Instance().bDirty)
		{
			ArcadeRankManager.Instance().bDirty = false;
			loadRank();
		}
	}

	void loadRank()
	{
		List<ArcadeRankItem> lst = ArcadeRankManager.Instance().GetDataList();
		KMTools.ShowRows(rows, lst.Count, grid, prbRow);
		for (int i = 0; i < lst.Count; ++i)
		{
			rows[i].text = lst[i].rank + "  " + lst[i].name + "  " + lst[i].score;
		}
		ArcadeRankItem self = ArcadeRankManager.Instance().GetSelfData();
		selfRank.text = self.rank > 0 ? self.rank.ToString() : TextDataManager.GetText("UI_TEXT_RANK_NONE");
		selfScore.text = self.score.ToString();
	}

	public void SelectHero(int idx)
	{
		Data_JiejiHeroManager.Instance().CurSelectHeroTemplateID = idx;
		for (int i = 0; i < selectSigns.Length; ++i)
		{
			SafeGameObject.SetActiveSafe(selectSigns[i], i + 1 == idx);
		}
	}

	public void OnStart()
	{
		ArcadeManager.instance.SetDataByIdx(Data_JiejiHeroManager.Instance().CurSelectHeroTemplateID);
		LevelData.SetData(ArcadeCtrl.First_Level_ID, 1);
		SceneCtrl.ToGame();
	}
}

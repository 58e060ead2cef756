using UnityEngine;

// Versus HUD: the other side's hero and general too; the result goes to the server.
public class UIBattlePVPPanel : UIBattlePanel
{
	[SerializeField]
	protected UIBattleCharacter uiEnemyHero;
	[SerializeField]
	protected UIBattleCharacter uiEnemyGeneral;

	public override void InitUI()
	{
		base.InitUI();
		if (uiEnemyHero)
			uiEnemyHero.Init(ObjectManager.enemyPlayer);
		if (uiEnemyGeneral)
			uiEnemyGeneral.Init(ObjectManager.enemyGeneral);
	}

	public override void ShowGameEnd(bool isWin)
	{
		// A won plunder takes its share of the target's collection (PVPManager.SetPlunderTargetDungeon) into the gifts.
		if (isWin && LevelData.levelType == GlobalDef.LevelType.Plunder)
		{
			PVPManager pvp = PVPManager.instance;
			LevelDataManager.instance.AddGold(pvp.plunderGold, false);
			LevelDataManager.instance.AddDiamond(pvp.plunderGem, false);
			if (pvp.plunderEquipMat > 0)
				LevelDataManager.instance.AddMeterial(DungeonDataManager.GetStaticData(pvp.targetDungeonIds[0]).collect_reward_id2, pvp.plunderEquipMat);
		}
		base.ShowGameEnd(isWin);
		if (LevelData.levelType == GlobalDef.LevelType.Plunder)
			HttpMsgHandler.SendPlunderEnd(isWin);
		else
			HttpMsgHandler.SendEndFightReq(isWin);
	}
}

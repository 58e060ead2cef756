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
		base.ShowGameEnd(isWin);
		if (LevelData.levelType == GlobalDef.LevelType.Plunder)
			HttpMsgHandler.SendPlunderEnd(isWin);
		else
			HttpMsgHandler.SendEndFightReq(isWin);
	}
}

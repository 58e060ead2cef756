/*
 * Main base building whose destruction ends the battle: losing the enemy castle wins the game, and
 * losing the player castle loses it.
 */
using UnityEngine;

public class Castle : BuildGlobal
{
    public override void Init()
    {
        // Player castles get a battle UI entry for their unit before initialisation.
        if (team == Team.Player)
        {
            UIBattleManager.instance.AddCharacterUI(enemyDoor);
        }
        base.Init();
    }
    protected override void DeadEvent(Character target)
    {
        switch (team)
        {
            case Team.Enemy:
                GameCtrl.instance.GameWin(0);
                break;
            case Team.Player:
                // Slows time to 0.3, starts the loss, shows a tip, points the camera at the castle
                // and sends AndroidScript the mission failure with the dungeon id.
                GameCtrl.SetTimeScale(0.3f);
                GameCtrl.instance.GameLose(1f);
                UIBattleTip.instance.PopDesc("BATTLE_TIP_CASTLE_DESTROYED");
                CamMove.instance.LookTarget(this.transform,0);
				AndroidScript.instance.onMissionFailed(LevelData.curDungeonId.ToString(),"建筑被毁");
				
                break;
        }
        base.DeadEvent(target);
    }

    /// <summary>
    /// Kills the unit directly through mUnit, which is set only once the unit getter has run.
    /// </summary>
    void KMDebug()
    {
        mUnit.OnDead();
    }
}

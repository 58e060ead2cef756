/*
 * Holds the state of one PVP or plunder match: the enemy player and general data, their VIP level,
 * the target uid and the target dungeons. `SetPlunderTargetDungeon` sums each dungeon's collect
 * rewards from `StaticDungeon`. It then sets each plunder amount to a tenth of that sum, rounded
 * up. The instance comes from `MonoInstancePool`.
 */
using UnityEngine;

public class PVPManager : MonoBehaviour
{
	private HeroData mEnemyPlayer;
	private HeroData mEnemyGeneral;
	public static PVPManager instance{
		get{
			return MonoInstancePool.getInstance<PVPManager>();
		}
	}
	public int[] targetDungeonIds { get; private set; }
	public int targetUid { get; private set; }
	public int plunderGold { get; private set; }
	public int plunderGem { get; private set; }
	public int plunderEquipMat { get; private set; }
	public HeroData enemyPlayer{ get{ return mEnemyPlayer; } }
	public HeroData enemyGeneral{ get{ return mEnemyGeneral; } }
	public int vipLevel{ get; set; }
	public void SetData (HeroData player, HeroData general, int _vipLevel = 0) {
		mEnemyPlayer = player;
		mEnemyGeneral = general;
		vipLevel = _vipLevel;
	}

	public void SetPlunderTargetUid (int targetUid) {
		this.targetUid = targetUid;
	}

	public void SetPlunderTargetDungeon (int[] ids) {
		targetDungeonIds = ids;
		int goldMax = 0, gemMax = 0, equipMatMax = 0;
		foreach(int id in ids) {
			// The three keys are read separately, with num2 feeding equipment material and num3
			// feeding gems.
			goldMax += StaticDungeon.Instance().getInt(id, "collect_reward_num1");
			gemMax += StaticDungeon.Instance().getInt(id, "collect_reward_num3");
			equipMatMax += StaticDungeon.Instance().getInt(id, "collect_reward_num2");
		}
		// A tenth rounded up: sums of 55 and 40 give 95, 9.5, so 10. An empty array gives 0.
		plunderGold = Mathf.CeilToInt(goldMax * 0.1f);
		plunderGem = Mathf.CeilToInt(gemMax * 0.1f);
		plunderEquipMat = Mathf.CeilToInt(equipMatMax * 0.1f);
	}
}

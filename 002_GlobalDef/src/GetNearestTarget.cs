/*
 * Behavior-tree task that picks an attack target for the character and succeeds when it has one,
 * handing it over with ChangeTarget. A target set on the character from outside is adopted first
 * and starts the timer; after maxTime the kept target is cleared. In PVP mode the target is the
 * opposing general, or the opposing player if the general cannot be attacked. Otherwise the
 * previous target is kept while attackable; if not, the nearest attackable enemy near the local
 * player is chosen, then an enemy building.
 */
using UnityEngine;
using System.Collections.Generic;

[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
[BehaviorDesigner.Runtime.Tasks.TaskDescription("副将AI:搜索范围内最近的敌人")]
public class GetNearestTarget : BaseState
{
	public float atk_radius = 1.5f;	//攻击范围
	private Character target;

	private List<Character> targetPool = new List<Character>();	//目标池，用于保存主将和玩家
	/// <summary>
	/// Time at which an external target was last adopted; UpdateTime compares against it.
	/// </summary>
	private float timeRecord;
	private float maxTime = 5f;

	public GetNearestTarget(string name) : base(name) { }
	public GetNearestTarget() : base() { }

	public override void OnAwake() { }

	public override void OnStart() {
		initData();
		if (m_char.IsDead()) {
			bExitCurState = true;
			return;
		}
		//作为PVP角色需要优先选择敌方主将为攻击目标
		if (LevelData.IsPVPMode) {
			GetPVPTarget();
			return;
		}
		GetTarget();
	}

	private void GetPVPTarget() {
		//优先判定外部设置的目标
		if (target != m_char.target && m_char.target != null && m_char.target.CanBeAtk()) {
			timeRecord = Time.time;
			target = m_char.target;
			return;
		}
		UpdateTime();
		
		// The pool is rebuilt on each start and, as filled below, holds at most one entry.
		targetPool.Clear();
		//判断自身阵营
		if (m_char.IsAttendant()) {
			//优先攻击
			if (ObjectManager.enemyGeneral != null && ObjectManager.enemyGeneral.CanBeAtk())
				targetPool.Add(ObjectManager.enemyGeneral);
			else if (ObjectManager.enemyPlayer != null && ObjectManager.enemyPlayer.CanBeAtk())
				targetPool.Add(ObjectManager.enemyPlayer);
		}
		else {
			if (ObjectManager.myGeneral != null && ObjectManager.myGeneral.CanBeAtk())
				targetPool.Add(ObjectManager.myGeneral);
			else if (ObjectManager.myPlayer != null && ObjectManager.myPlayer.CanBeAtk())
				targetPool.Add(ObjectManager.myPlayer);
		}
		//这两个中距离怪更近的先
		if (targetPool.Count > 1) {
			float dis = 9999999f;
			for (int i = 0; i < targetPool.Count; i++) {
				float tmpDis = Vector3.Distance(m_char.GetCurPos(), targetPool[i].GetCurPos());
				if (tmpDis <= dis) {
					target = targetPool[i];
					tmpDis = dis;
				}
			}
		}
		else if (targetPool.Count == 1) { 
			target = targetPool[0];
		}
	}

	private void GetTarget() {
		//优先判定外部设置的目标
		if (target != m_char.target && m_char.target != null && m_char.target.CanBeAtk()) {
			timeRecord = Time.time;
			target = m_char.target;
			return;
		}
		UpdateTime();

		// Searches centre on the local player, not on this character.
		Vector3 centerPos = ObjectManager.myPlayer.GetCurPos();
		//先判定上次选中的目标
		if (target != null) {
			if (target.CanBeAtk()) {
				return;
			}
		}

		target = null;
		m_char.ChangeTarget(null, true);
		target = GetEnemy(centerPos);
		if (target == null) {
			target = GetEnemyBuild(centerPos);
		}
	}
	
	//获取范围内的怪物
	private Character GetEnemy(Vector3 centerPos) {
		List<Enemy> list = EnemyCtrl.instance.GetExistingEnemies();
		return GetNearest(centerPos, list);
	}

	//获取范围内的敌方水晶
	private Character GetEnemyBuild(Vector3 centerPos) {
		List<EnemyDoor> list = BuildCtrl.instance.GetEnemyBuild();
		// Building entries are copied into a list of Enemy so GetNearest can be reused.
		List<Enemy> list2 = new List<Enemy>();
		for (int i = 0; i < list.Count; i++) {
			list2.Add(list[i]);
		}
		Character ret = GetNearest(centerPos, list2);
		list2.Clear();
		list2 = null;
		return ret;
	}

	//判定中心位置
	private Character GetNearest(Vector3 centerPos, List<Enemy> list) {
		Character monster = null;
		int count = list.Count;
		float min = 99999.0f;

		for (int i = 0; i < count; i++) {
			Enemy it = list[i];
			if(it.CanBeAtk() == false){
				continue;
			}
			float dis = Vector3.Distance(centerPos, it.GetCurPos());
			// Only enemies within atk_radius of the centre count. A boss in range is taken at
			// once; otherwise the closest wins. Example: with atk_radius 1.5, enemies at 0.8 and
			// 1.2 give the one at 0.8, and nothing beyond 1.5 is picked.
			if (dis < atk_radius) {
				//遇到boss或者key怪，直接中断判定
				if (it.IsBoss()) {
					monster = it;
					break;
				}
				if (dis < min) {
					min = dis;
					monster = it;
				}
			}
		}
		return monster;
	}

	private void UpdateTime() {
		float curTime = Time.time;
		if ((curTime - timeRecord) > maxTime) {
			m_char.ChangeTarget(null, true);
			target = null;
		}
	}

	public override void OnEnd() {
		
	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate() {
		if (target != null) {
			m_char.ChangeTarget(target, false);
			setDir(1);
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
	}

	
}

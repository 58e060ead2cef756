// The carriage of an escort level: walks the level's way points and stops at the last.
using System.Collections.Generic;
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;

public class Convoy : Enemy
{
	protected override void Awake()
	{
		base.Awake();
		bEnemy = false;
		bHasHpBar = true;
	}

	// parm: template id, start position, the way points to walk.
	public override void Init(object[] parm = null)
	{
		base.Init(parm);
		List<LevelWayPoint> points = parm != null && parm.Length > 2 ? parm[2] as List<LevelWayPoint> : null;
		if (points != null && points.Count > 0)
			wayPointPos = points[0].transform.position;
		ObjectManager.myConvoy = this;
	}

	protected override List<Task> CreateAI()
	{
		List<Task> list = new List<Task>();
		if (IsDead())
			return list;
		list.Add(new CheckWayPoint());
		list.Add(new Move2WayPointState());
		return list;
	}

	public override bool OnDead()
	{
		if (ObjectManager.myConvoy == this)
			ObjectManager.myConvoy = null;
		return base.OnDead();
	}
}

/*
 * Runs one route in a level, from an ordered list of way points and the Character that travels
 * them. `Init` hands the route to that character and hooks its death event. `TriggerPoint` reports
 * stage progress and can end the game when the last point is reached. `isEnemy` flips both
 * outcomes: an enemy dying or arriving wins or loses the game, and the escorted character does the
 * opposite. `CreateConvoy`, `InsertPoint`, `AddPoint` and the gizmo drawing help set the route up
 * in the editor.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelWayCtrl : MonoBehaviour
{
	public int targetId;
	public bool isEnemy;
	public bool isBoss;
	[SerializeField]
	private Character mTarget;
	public List<LevelWayPoint> wayPoints = new List<LevelWayPoint>();
	public bool isGameOverByLast = true;

	/// <summary>
	/// Resolves lazily and caches the result in mTarget: first a child named "Convoy" that has a
	/// Character, otherwise the first Character anywhere under this object.
	/// </summary>
	public Character target{
		get{ 
			if(mTarget == null) {
				Transform convoyRoot = transform.Find("Convoy");
				if (convoyRoot)
					mTarget = convoyRoot.GetComponent<Character>();
				if (mTarget == null)
					mTarget = GetComponentInChildren<Character>();
			}

			return mTarget; }
		set { mTarget = value; }
	}

	void Start()
	{
		GameObject arrows = null;
		arrows = (Resources.Load("Prefab/Effect/Other/ef_other_daodachuansong")) as GameObject; 
		// Puts the effect on the last way point and lifts it slightly, so the list needs at least
		// one point before Start runs.
		GameObject temp = KMTools.AddGameObj(wayPoints[wayPoints.Count - 1].gameObject, arrows);
		temp.transform.position += new Vector3(0, 0.01f, 0);
	}

	void Update()
	{

	}

	public void Init()
	{
		if (target) {
			// Passes the id, a zero vector and the live way point list in this order as one object
			// array.
			target.Init(new object[]{targetId, Vector3.zero, wayPoints});

			UIBattleManager.instance.AddCharacterUI(target);

			// An enemy's death wins the level and the escorted character's death loses it.
			if (isEnemy)
				target.eventDead += SuccessByDead;
			else
				target.eventDead += FailByDead;
		}
	}

	void SuccessByDead(Character target) {
		GameCtrl.instance.GameWin(0f);
	}

	void FailByDead(Character target) {
		GameCtrl.instance.GameLose(1f);
		// Slows the game to 0.3 and turns the camera to the dead character.
		GameCtrl.SetTimeScale (0.3f);
		UIBattleTip.instance.PopDesc("BATTLE_TIP_CARRIAGE_DESTROYED");
		CamMove.instance.LookTarget(target.transform);

		//to AndroidScript
		AndroidScript.instance.onMissionFailed(LevelData.curDungeonId.ToString(),"守护物死亡");
	}

	public void TriggerPoint(LevelWayPoint point)
	{
		// Progress is 1-based; the third of five points reports 3 of 5, and a point not in the
		// list reports 0.
		LevelFlowCtrl.instance.RefreshStage(wayPoints.IndexOf(point) + 1, wayPoints.Count);
		// Ends the game only when the option is on and the point is the last in the list.
		if (isGameOverByLast && wayPoints.IndexOf(point) == wayPoints.Count - 1) {
			if (isEnemy) {
				GameCtrl.instance.GameLose(1f);
				GameCtrl.SetTimeScale (0.3f);
				UIBattleTip.instance.PopDesc("BATTLE_TIP_MONSTER_FINISHED");
				CamMove.instance.LookTarget(point.transform);

				//to AndroidScript
				AndroidScript.instance.onMissionFailed(LevelData.curDungeonId.ToString(),"敌人到达目标");
			}
			else
				GameCtrl.instance.GameWin(1f);
		}
	}

	public void CreateConvoy()
	{
		Vector3 pos = Vector3.zero, rot = Vector3.zero;
		if (target != null) {
			pos = target.transform.position;
			rot = target.transform.localEulerAngles;
			// Keeps the old position and rotation before destroying it at once, so the replacement
			// takes the same pose.
			DestroyImmediate(target.gameObject);
		}

		
		
		string res = MonsterItem.GetData(targetId).resname;
		
		GameObject prefab = Resources.Load("Prefab/Monster/" + res) as GameObject;
		if (prefab) {
			// Named "Convoy" so the target getter finds it again by name.
			target = KMTools.AddGameObj(gameObject, prefab).GetComponent<Convoy>();
			if (target) {
				target.name = "Convoy";
				target.transform.position = pos;
				target.transform.localEulerAngles = rot;
			}else
				Debuger.Log("----------- Convoy is null...");
		} else
			Debuger.Log("----------- res is null.....res name: " + res); 
	}

	public void InsertPoint(int index)
	{
		GameObject point = KMTools.AddGameObj(gameObject);
		LevelWayPoint pComp = point.AddComponent<LevelWayPoint>();
		wayPoints.Insert(index, pComp);

		// The name uses the new count, not the index; inserting at 0 into three points names it
		// wayPoint4.
		point.name = "wayPoint" + wayPoints.Count;
	}
	
	public void AddPoint()
	{
		GameObject point = KMTools.AddGameObj(gameObject);
		LevelWayPoint pComp = point.AddComponent<LevelWayPoint>();
		wayPoints.Add(pComp);

		point.name = "wayPoint" + wayPoints.Count;
	}

	void OnDrawGizmosSelected()
	{
		Gizmos.color = Color.blue;
		// Starts at 1 to draw each segment between neighbours, so fewer than two points draw
		// nothing.
		for (int i = 1; i < wayPoints.Count; i++) {
			Gizmos.DrawLine(wayPoints[i - 1].transform.position, wayPoints[i].transform.position);
		}
	}

	void KMDebug() {
		// Kills the target so that its death handler runs.
		target.OnDead();
	}
}

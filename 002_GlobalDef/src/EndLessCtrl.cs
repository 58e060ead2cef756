/*
 * Runs endless mode. Once Init runs, a coroutine spawns a random boss after bossWaitTime. When
 * every live boss has died, or a spawn fails, CheckNext resets the level flow, and 0.7 s later it
 * sets a flag that Update polls to score the step and continue. LevelFlowCtrl reports each new
 * step to EventRefreshLevel, which grants awards, cycles the map material, reloads drops and,
 * every few steps, changes waitTime and monsterId.
 */
using UnityEngine;
using System.Collections;
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;

public class EndLessCtrl : MonoBehaviour 
{
	[SerializeField]	private Material[] mapMats;
	[SerializeField]	private MeshRenderer mRenderer;

	/// <summary>
	/// Holds up to four most recent boss ids, which GetRandomBossId will not pick again.
	/// </summary>
	private List<int> alreadyId = new List<int>();

	private int curMapIndex = 0;
	private int curBossCount = 0;

	[SerializeField]
	private int changeMapMatByStep = 1;
	[SerializeField]
	private float bossWaitTime = 30;

	public ObscuredInt score	{get; private set;}
	public ObscuredInt curStep	{get; private set;}

	private float hpPercent = 1;
	private bool isInit;
	[SerializeField]	private float waitTimeParam = -0.1f;
	[SerializeField]	private int waitTimeByStep = 5;
	[SerializeField]	private int monsterIdByStep = 5;
	[SerializeField]	private int monsterMaxId = 5;

	private static EndLessCtrl mInstance;

	public static EndLessCtrl instance
	{
		get{
			if(mInstance == null)
			{
				mInstance = FindObjectOfType(typeof(EndLessCtrl)) as EndLessCtrl;
			}
			return mInstance;
		}
	}

	private List<int> mAllBossId;
	private List<int> allBossId
	{
		get{

			if(mAllBossId == null)
			{
				mAllBossId = new List<int>();
			}
			foreach (int item in StaticMonster_boss.Instance().allID)
			{
				// Keeps only ids strictly between 340000 and 340051.
				if(item > 340000 && item < 340051)
				{
					mAllBossId.Add(item);
				}
			}
			return mAllBossId;
		}
	}

	public ObscuredFloat waitTime 	{get; private set;}
	public int monsterId 			{get; private set;}


	public int m_idx;
	private bool isCheckNext;

	
	void Awake()
	{
		if(mInstance == null)
		{
			mInstance = this;
		}
	}

	// Use this for initialization
	void Start () 
	{
		
	}


	public void GameStart()
	{
		ObjectManager.myPlayer.LoginEventOnPropChange(this.EventRefreshPlayerHp, GlobalDef.NewHeroProperty.PRO_HP);
		ObjectManager.myPlayer.eventOnRevive += EventOnPlayerRevive;
		if(ObjectManager.myGeneral != null)
		{
			ObjectManager.myGeneral.eventDead += EventOnGeneralDead;
		}
	}


	public void Init()
	{ 
		if(!isInit)
		{
			EnemyCtrl.instance.AddAllBossToGC();
			isInit = true;
			LevelFlowCtrl.instance.LoginEventStep(EventRefreshLevel);
			CreateRandomBoss();
		}
	}

	void NexlLevel()
	{
		// Bonus for clearing a step, based on the HP fraction: above 0.8 gives 80, above 0.6 gives
		// 60, above 0.4 gives 20, otherwise 50. For example, 0.5 adds 20.
		if(hpPercent > 0.8f)
		{
			score += 80;
		}
		else if(hpPercent > 0.6f)
		{
			score += 60;
		}
		else if(hpPercent > 0.4f)
		{
			score += 20;
		}
		else
		{
			score += 50;
		}
		
		LevelFlowCtrl.instance.ContinueEndLessAction();
	}

	public void CreateRandomBoss()
	{
		StartCoroutine(AddRandomBoss());
	}

	IEnumerator AddRandomBoss()
	{
		yield return new WaitForSeconds(bossWaitTime);
		CreateBoss();
	}

	int GetRandomBossId()
	{
		// Draws a uniform random index and draws again through recursion if the id was used
		// recently; m_idx only cycles and does not affect the pick.
		int id = allBossId[Random.Range(0, allBossId.Count)];
		m_idx++;
		if(m_idx >= allBossId.Count)
		{
			m_idx = 0;
		}
		if(alreadyId.Contains(id))
		{
			return GetRandomBossId();
		}
		return id;
		
	}

	void CreateBoss()
	{
		int id = GetRandomBossId();
		alreadyId.Add(id);
		if(alreadyId.Count > 4)
		{
			alreadyId.RemoveAt(0);
		}
		Boss boss = LevelFlowCtrl.instance.AddRandomBoss(id);
		if(boss != null)
		{
			curBossCount ++;
			// The next step starts only when the last live boss's death brings curBossCount to 0.
			boss.eventDead += EventBossDeadEvent;
		}
		else
		{
		    Debug.LogError("---create boss failed ");
			// A failed spawn still goes through CheckNext, as if the boss had died.
			CheckNext();
		}
	}

	void EventRefreshLevel(int index , int sum)
	{
		// Index 1 grants the minimum award for this step; later indices grant the full award for
		// the previous step.
		int curStep = EndLessManager.stepByLevel + index;

		if(index == 1)
		{
			EndLessAwardManager.instance.GiveMinimumAward(curStep);
		}

		if(index > 1)
		{
			EndLessAwardManager.instance.GiveAward(curStep - 1);
		}
		// With changeMapMatByStep 1, each step from index 2 onward shows the next material,
		// wrapping to 0 after the last.
		if(index % changeMapMatByStep == 0 && index > 1)
		{
			curMapIndex ++;
			if(curMapIndex >= mapMats.Length)
			{
				curMapIndex = 0;
			}
			mRenderer.material = mapMats[curMapIndex];
		}

		this.curStep = index;
		SplitBloodManager.instance.RemoveAll();
		//update drop id
		DropItemManager.instance.RemoveAllFromDict();
		DropItemManager.instance.InitDropData();

		// With the default values, steps 5, 10, 15 and so on each add -0.1 to waitTime.
		if( index >= waitTimeByStep && ( index % waitTimeByStep ) == 0 )
		{	//less wait time
			waitTime += waitTimeParam;
		}

		// With the default values, monsterId rises at steps 5, 10 and so on and wraps from 5 back
		// to 0.
		if( index >= monsterIdByStep && ( index % monsterIdByStep ) == 0 )
		{	//change monster
			monsterId ++;
			if( monsterId > monsterMaxId )
			{
				monsterId = 0;
			}
		}
	}

	void EventBossDeadEvent(Character target)
	{
		curBossCount --;
		if(curBossCount == 0)
		{
			CheckNext();
		}
	}
	
	IEnumerator DestoryBoss(Character target)
	{
		yield return new WaitForSeconds(0.1f);
		SafeGameObject.SetActiveSafe(target.gameObject, false);
	}

	void CheckNext()
	{ //check next level
        LevelFlowCtrl.instance.StopAllActionAndReset();
		Invoke("InvokeUpdate" , 0.7f);
	}

	// update步骤要和boss死亡分开 不然更新步骤的时候boss还没死 导致奇怪的事情发生
	void InvokeUpdate()
	{
		isCheckNext = true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Checked only on frames divisible by 100 and only while LevelFlowCtrl waits to create
		// enemies; clearing the flag first makes NexlLevel run once per CheckNext.
		if(isCheckNext && Time.frameCount % 100 == 0 && LevelFlowCtrl.instance.isWaitCreateEnemy)
		{
			isCheckNext = false;
			NexlLevel();
		}
	}

	void EventRefreshPlayerHp(float curValue ,float changeValue ,float dufaultValue)
	{
		// HP fraction read by NexlLevel; for example, 300 of 600 gives 0.5.
		hpPercent = curValue / dufaultValue;
	}

	void EventOnPlayerRevive()
	{
		score -= 30;
	}

	void EventOnGeneralDead(Character target)
	{
		score -= 9;
		ObjectManager.myGeneral.eventDead += EventOnGeneralDead;
	}

	public void EventKillEnemyCount()
	{
		score += 12;
	}

	public static void GoToStep(int step)
	{
		if(instance)
		{
			// Schedules the next-step check, sets the flow to the step before the target, clears
			// all enemies and bosses, and cancels pending boss spawns.
			instance.CheckNext();
			LevelFlowCtrl.instance.TestCurStep(step - 1);
			EnemyCtrl.instance.KillAllEnemies();
			EnemyCtrl.instance.KillAllBoss();
			instance.StopAllCoroutines();
		}
	}
	
	void KMDebug()
	{
		GoToStep(20);
	}

	public void TestScore(int s)
	{
		score = s;
	}
}

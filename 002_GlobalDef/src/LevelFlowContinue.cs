/*
 * Runs one stage of a level flow. Once LevelFlowCtrl makes this stage current and the player
 * enters its trigger, it can reset the player position and play a dialog with time paused. It then
 * activates placed enemies, queues spawned and endless enemies through the controller's executor,
 * and sets up builds. Enemy deaths come in through KillEnemy and build deaths through KillBuild.
 * Each half sets its own flag, and CheckFinish calls Finish once both are set. Init must run
 * before the trigger is entered, because it rearms the flags and the live-build list that the kill
 * counting relies on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;


public class LevelFlowContinue : MonoBehaviour
{
	public Transform buildParnet;
	public Transform enemyParnet;
	public Transform triggerObj;
	public bool isInvincibleAfterEnemy = false;
	public bool isDestroyBuilds = false;
	public bool isShowSignForExit = false;
	public bool isTriggerDialog = false;
	public bool isResetPlayerPos = false;
	public int dialogId;

	///Key// 杀完设定的怪物, 阻止怪物跑出去杀物件问题
	public bool stateKillEnemy = true;
	/// <summary>
	/// When false, builds are still initialised, but the build half finishes without waiting for
	/// them.
	/// </summary>
	public bool stateKillBuild = true;
	public List<Enemy> enemies = new List<Enemy>();
	public List<BuildContinue> builds = new List<BuildContinue>();
	private int killEnemies = 0;
	private List<BuildContinue> liveBuilds = new List<BuildContinue>();
	private bool isFinishEnemy = false;
	private bool isFinishBuild = false;
	private bool isFinished = false;
	public bool isCreateBossForEndLess = false;

	public bool isSign = true;
	public List<CreateEnemyParams> createEnemyParams = new List<CreateEnemyParams>();
	public List<CreateEnemyParams> infinityEnemyParams = new List<CreateEnemyParams>();

	private bool isEnterTrigger = true;

	/// <summary>
	/// Kills needed to finish: the sum of count over createEnemyParams plus the placed enemies,
	/// with infinityEnemyParams left out. For example, params of 3 and 4 plus 2 placed enemies give
	/// 9.
	/// </summary>
	public int sumEnemies
	{
		get
		{
			int result = 0;
			foreach(CreateEnemyParams cp in createEnemyParams)
			{
				result += cp.count;
			}
			result += enemies.Count;
			return result;
		}
	}

	/// <summary>
	/// Starts true, Init clears it and TriggerEnter sets it again, so it is false only while a
	/// stage waits for the player.
	/// </summary>
	public bool isInit
	{
		get
		{
			return isEnterTrigger;
		}
	}
	public LevelFlowContinueTrigger trigger
	{
		get
		{
			if(triggerObj)
			{
				return triggerObj.GetComponent<LevelFlowContinueTrigger>();
			}
			else
			{
				return null;
			}
		}
	}

	private bool isCurrent
	{
		get
		{
			return (LevelFlowCtrl.instance.curFlowContinue == this);
		}
	}

	void Awake ()
	{
		if(buildParnet == null)
		{
			buildParnet = transform.FindChild("buildParnet");
		}
		if(enemyParnet == null)
		{
			enemyParnet = transform.FindChild("enemyParnet");
		}
	}

	// Use this for initialization
	void Start ()
	{
		
	}
	
	public void Init()
	{
		isEnterTrigger = false;
		killEnemies = 0;
		// A copy, so that the removals made by KillBuild leave the configured builds list
		// unchanged.
		liveBuilds = new List<BuildContinue>(builds);
		isFinishEnemy = false;
		isFinishBuild = false;
		isFinished = false;

		enabled = true;
		SafeGameObject.SetActiveSafe(gameObject, true);
		if(triggerObj)
		{
			KMTools.SetLayer(triggerObj.gameObject, 31);

			if(isSign)
			{
				UISignCtrl.instance.LoginFlowSign(this);
			}

		}
	}

	public void Reset()
	{
		SafeGameObject.SetActiveSafe(gameObject, true);
		// Deactivates the object 0.1 seconds after making sure it is active.
		Invoke("InvokeDisable", 0.1f);
	}

	private void InvokeDisable()
	{
		SafeGameObject.SetActiveSafe(gameObject, false);
	}

	public void TriggerEnter()
	{
		// Counts only once per Init, and only while this is the controller's current stage, so
		// repeated trigger contacts do nothing.
		if(!isEnterTrigger && isCurrent)
		{
			if(LevelFlowCtrl.instance)
			{
				LevelFlowCtrl.instance.EventEnterFlowContinue();
			}
			StartCoroutine(TriggerEvent());
			isEnterTrigger = true;
		}
	}

	private IEnumerator TriggerEvent()
	{
		if(isResetPlayerPos)
		{
			StartCoroutine(LevelFlowCtrl.instance.ResetPlayerPosWithEndLess());
			// Polls every frame until the controller reports that the endless-mode reset is done.
			while(!LevelFlowCtrl.instance.isResetWithEndLess)
			{
				yield return null;
			}
		}
		if(isSign)
		{
			UISignCtrl.instance.HideSign();
		}
		DialogManager.DelFinish finishEvent = InitByTrigger;
		if(isTriggerDialog)
		{
			DialogManager.instance.Init(dialogId, finishEvent, false, string.Empty);
			// Pauses the game during the dialog. InitByTrigger restores the time scale when the
			// dialog's finish callback runs.
			GameCtrl.SetTimeScale(0);
		}
		else
		{
			finishEvent();
		}
	}
	
	private void InitByTrigger()
	{
		if(isTriggerDialog)
		{
			GameCtrl.RecoverTimeScale();
		}

		// With neither condition required, the stage finishes at once, but the enemies below are
		// still spawned.
		if(!stateKillBuild && !stateKillEnemy)
		{
			Finish();
		}
		else if(!stateKillEnemy)
		{
			isFinishEnemy = true;
		}

		StartCoroutine(InitEnemies());
	}

	private IEnumerator InitEnemies()
	{
		LevelFlowCtrl ctrl = LevelFlowCtrl.instance;

		yield return new WaitForSeconds(0.1f);
		if(enemies.Count > 0)
		{
			foreach(Enemy e in enemies)
			{
				SafeGameObject.SetActiveSafe(e.gameObject, true);
				// Each enemy is registered with EnemyCtrl one frame after it is activated.
				yield return new WaitForEndOfFrame();
				EnemyCtrl.instance.AddEnemy(e);
				if(stateKillEnemy)
				{
					e.eventDead += KillEnemy;
				}
			}
		}

		if(infinityEnemyParams.Count > 0)
		{
			foreach(CreateEnemyParams cp in infinityEnemyParams)
			{
				if(ctrl)
				{
					// Endless enemies are tied to the trigger rather than to KillEnemy, so they
					// never count toward sumEnemies.
					ctrl.executor.AddLimitEnemiesWithLevelFlowContinue(cp, trigger);
				}
				yield return new WaitForEndOfFrame();
			}
		}

		if(createEnemyParams.Count > 0)
		{
			foreach(CreateEnemyParams cp in createEnemyParams)
			{
				if(ctrl)
				{
					ctrl.executor.AddEnemiesByLevelFlowContinue(cp, KillEnemy);
				}
				yield return new WaitForEndOfFrame();
			}
		}

		if(!stateKillEnemy || sumEnemies == 0)
		{
			isFinishEnemy = true;
		}
		CheckFinish();

		// With isInvincibleAfterEnemy, builds wait until KillEnemy reaches the total. Otherwise
		// they start here.
		if(!isInvincibleAfterEnemy || !stateKillEnemy || sumEnemies == 0)
		{
			InitBuilds();
		}
	}

	private void InitBuilds()
	{
		if(builds.Count > 0)
		{
			foreach(BuildContinue e in builds)
			{
				e.Init(this, stateKillBuild);
			}

			if(!stateKillBuild)
			{
				isFinishBuild = true;
				CheckFinish();
			}
		}
		else
		{
			isFinishBuild = true;
			CheckFinish();
		}
	}

	public void KillEnemy(Character target)
	{
		if(stateKillEnemy)
		{
			killEnemies++;
			// With sumEnemies 9, the ninth counted death finishes the enemy half.
			if(sumEnemies <= killEnemies)
			{
				isFinishEnemy = true;
				CheckFinish();
				if(isDestroyBuilds)
				{
					// Iterates a copy so the loop is unaffected if liveBuilds changes while it runs.
					BuildContinue[] bArray = liveBuilds.ToArray();
					foreach(var i in bArray)
					{
						i.OnDead();
					}
					// Called directly, so the stage ends whether or not the destroyed builds
					// report back through KillBuild.
					Finish();
				}
				else if(isInvincibleAfterEnemy)
				{
					InitBuilds();
				}
			}
		}
	}

	public void KillBuild(BuildContinue build)
	{
		// Removing a build that is not in the list changes nothing. The count reaching zero
		// finishes the build half.
		liveBuilds.Remove(build);
		Debug.Log("-----------kill" + liveBuilds.Count);
		if(liveBuilds.Count == 0)
		{
			isFinishBuild = true;
			CheckFinish();
		}
	}

	private void CheckFinish()
	{
		if(isFinishBuild && isFinishEnemy)
		{
			Finish();
		}
	}

	private void Finish()
	{
		// Makes Finish run once per Init, since CheckFinish, the no-condition case and destroyed
		// builds can each reach it.
		if(!isFinished)
		{
			if(isSign)
			{
				UISignCtrl.instance.LogoutFlowSign(this);
			}
			isFinished = true;
			// Disables the component only when this stage is current and ExternalContinue returns
			// true.
			if(isCurrent && LevelFlowCtrl.instance.ExternalContinue())
			{
				enabled = false;
			}
			if(isCreateBossForEndLess)
			{
				EndLessCtrl.instance.CreateRandomBoss();
			}
		}
	}
}

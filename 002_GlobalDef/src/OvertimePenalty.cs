/*
 * Adds a timed penalty between two action indexes of the level flow. It listens to the
 * controller's action refresh, starts a countdown when the index reaches beginAction, and cancels
 * it if the index reaches endAction first. If the countdown hits zero first, it spawns its enemies
 * through the executor. Either way, it unsubscribes from both controller events.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OvertimePenalty : MonoBehaviour
{
	private bool isTiming = false;
	public int beginAction = 1;
	public int endAction = 2;
	public int timeParam = -1;

	public List<CreateEnemyParams> createEnemyParams = new List<CreateEnemyParams>();
	
	public void Init()
	{
		if(!gameObject.activeSelf) SafeGameObject.SetActiveSafe(gameObject, true);
		// Requires beginAction below endAction. Otherwise it logs an error and never subscribes,
		// so the penalty stays inert.
		if(beginAction >= endAction)
		{
			Debug.LogError("params setting is error");
			return;
		}
		LevelFlowCtrl.instance.eventRefreshAction += ActionListener;
	}
	
	private void ActionListener(int curActionIndex)
	{
		if(!isTiming)
		{
			if(curActionIndex >= beginAction)
			{
				StartTime();
			}
		}
		else
		{
			if(curActionIndex >= endAction)
			{
				PenaltyOver();
			}
		}
	}
	
	private void StartTime()
	{
		LevelFlowCtrl.instance.LoginOvertimePenalty(CountTime, timeParam);
		isTiming = true;
	}
	
	private void TimeFinished()
	{
		isTiming = false;
		StartCoroutine(CreateEnemy());
		PenaltyOver();
	}
	
	private void CountTime(float curTime)
	{
		// The isTiming check ignores countdown ticks that arrive after timing has stopped.
		if(isTiming && curTime <= 0)
		{
			TimeFinished();
		}
	}
	
	private void PenaltyOver()
	{
		LevelFlowCtrl.instance.eventRefreshAction -= ActionListener;
		LevelFlowCtrl.instance.LogoutOvertimePenalty(CountTime);
	}
	
	private IEnumerator CreateEnemy()
	{
		yield return null;
		if(createEnemyParams.Count > 0)
		{
			foreach(CreateEnemyParams cp in createEnemyParams)
			{
				if(LevelFlowCtrl.instance)
				{
					LevelFlowCtrl.instance.executor.AddEnemiesByOvertimePenalty(cp, EventEnemyDead);
				}
				yield return new WaitForEndOfFrame();
			}
		}
	}

	private void EventEnemyDead(Character target)
	{

	}
}

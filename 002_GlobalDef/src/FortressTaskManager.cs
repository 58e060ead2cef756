// The expedition (fortress) tasks of the day: heroes are sent on a task, which ends after its time in success (gold) or failure.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A single pooled component that holds the day's tasks. TaskTimer must be running for any task to
/// end, and every change is saved to PlayerPrefs as one flat int array.
/// </summary>
public class FortressTaskManager : MonoBehaviour
{
	public const int TASK_COUNT = 3;
	const int SAVE_LEN = 14;	// id, status, hero count, level, 4 requirements, duration, gold, start time, 3 heroes
	/// <summary>
	/// In seconds, as used by TestOn and SetTest.
	/// </summary>
	const int TEST_DURATION = 10;

	public static FortressTaskManager instance
	{
		get { return MonoInstancePool.getInstance<FortressTaskManager>(); }
	}

	/// <summary>
	/// Raised here whenever a hero's expedition flag or a task changes, so a hero list can redraw.
	/// </summary>
	public bool heroIsDirty;
	/// <summary>
	/// While on, a task started gets TEST_DURATION as its duration.
	/// </summary>
	public bool TestOn;

	List<FortressTask> tasks = new List<FortressTask>();
	int curTaskId;

	// The task last looked up is the one the hero list adds to (the open detail panel's).
	public FortressTask GetTask(int taskId)
	{
		for (int i = 0; i < tasks.Count; i++)
		{
			if (tasks[i].id == taskId)
			{
				curTaskId = taskId;
				return tasks[i];
			}
		}
		return null;
	}

	/// <summary>
	/// A hero still listed in a finished task reports Success or Fail, because FreeHeroes clears
	/// only the hero's flag and leaves the id in the list.
	/// </summary>
	public FortressTaskStatus GetTaskStatusByHeroGuid(int heroId)
	{
		for (int i = 0; i < tasks.Count; i++)
		{
			if (tasks[i].activeHeroIds.Contains(heroId))
			{
				return tasks[i].currentStatus;
			}
		}
		return FortressTaskStatus.New;
	}

	public bool SetCurrentTaskHero(int heroId)
	{
		FortressTask task = GetTask(curTaskId);
		HeroData hero = HeroManager.instance.getHeroByGuid(heroId);
		if (task == null || hero == null || hero.isExpedition || task.currentStatus != FortressTaskStatus.New)
		{
			return false;
		}
		// Only the first limitHeroCount slots are filled; with a limit of 2, the third slot stays
		// -1.
		for (int i = 0; i < task.limitHeroCount; i++)
		{
			if (task.activeHeroIds[i] == -1)
			{
				task.activeHeroIds[i] = heroId;
				hero.isExpedition = true;
				task.Refresh();
				heroIsDirty = true;
				return true;
			}
		}
		return false;
	}

	public void CancelCurrentTaskHero(int heroId)
	{
		FortressTask task = GetTask(curTaskId);
		if (task == null || task.currentStatus != FortressTaskStatus.New)
		{
			return;
		}
		// A hero not on the task gives -1 and nothing changes.
		int idx = task.activeHeroIds.IndexOf(heroId);
		if (idx >= 0)
		{
			task.activeHeroIds[idx] = -1;
			HeroData hero = HeroManager.instance.getHeroByGuid(heroId);
			if (hero != null)
			{
				hero.isExpedition = false;
			}
			task.Refresh();
			heroIsDirty = true;
		}
	}

	public void StartTask(int taskId)
	{
		FortressTask task = GetTask(taskId);
		// A task needs at least one hero and can start only once.
		if (task == null || task.currentStatus != FortressTaskStatus.New || task.HeroCount() == 0)
		{
			return;
		}
		// The odds are worked out again from the current heroes before the task is locked in.
		task.Refresh();
		task.currentStatus = FortressTaskStatus.InProgress;
		task.startTime = GlobalFunc.getNowTimestamp();
		if (TestOn)
		{
			task.duration = TEST_DURATION;
		}
		heroIsDirty = true;
		SaveData();
		DailyTaskDataManager.instance.DoDailyTask((int)DailyTaskType.TaskExpeditionBattle, 1);
	}

	public void TaskTimer()
	{
		// Runs a check at once and then every second; cancelling first keeps a single repeat when
		// TaskTimer is called again.
		CheckTasks();
		CancelInvoke("CheckTasks");
		InvokeRepeating("CheckTasks", 1f, 1f);
	}

	public void StopTaskTimer()
	{
		CancelInvoke("CheckTasks");
	}

	// Ends the running tasks whose time is up: success by the odds, with the gold; the heroes come back either way.
	void CheckTasks()
	{
		long now = GlobalFunc.getNowTimestamp();
		bool changed = false;
		for (int i = 0; i < tasks.Count; i++)
		{
			FortressTask task = tasks[i];
			// A task that started at 1000 with duration 3600 ends once now reaches 4600.
			if (task.currentStatus != FortressTaskStatus.InProgress || now - task.startTime < task.duration)
			{
				continue;
			}
			// The int roll is 0 to 99, so passPercent 60 wins on 60 of the 100 rolls, and 100
			// always wins.
			if (Random.Range(0, 100) < task.passPercent)
			{
				task.currentStatus = FortressTaskStatus.Success;
				UserData.instance.addMoney((int)GlobalDef.MoneyType.MONEY_GOLD, task.rewardGold, UDStatistics.DataKey.GoldByExpedition);
				AndroidScript.instance.onReward(task.rewardGold.ToString(), GlobalDef.RewordType.FORTRESS_REWORD, "1");
			}
			else
			{
				task.currentStatus = FortressTaskStatus.Fail;
			}
			FreeHeroes(task);
			changed = true;
		}
		if (changed)
		{
			heroIsDirty = true;
			SaveData();
		}
	}

	void FreeHeroes(FortressTask task)
	{
		for (int i = 0; i < task.activeHeroIds.Count; i++)
		{
			HeroData hero = task.activeHeroIds[i] == -1 ? null : HeroManager.instance.getHeroByGuid(task.activeHeroIds[i]);
			if (hero != null)
			{
				hero.isExpedition = false;
			}
		}
	}

	// A new day's tasks; a running task goes on.
	public void ResetTasks()
	{
		for (int i = 0; i < TASK_COUNT; i++)
		{
			// A running task keeps its slot; tasks that are new, won or failed are all replaced.
			if (i < tasks.Count && tasks[i].currentStatus == FortressTaskStatus.InProgress)
			{
				continue;
			}
			if (i < tasks.Count)
			{
				// Frees the old task's heroes before its slot is replaced.
				tasks[i].ResetHero(true);
				tasks[i] = NewTask(i + 1);
			}
			else
			{
				tasks.Add(NewTask(i + 1));
			}
		}
		heroIsDirty = true;
		SaveData();
	}

	public void GMResetTasks()
	{
		// Unlike ResetTasks, running tasks are dropped too, and three new tasks are made.
		for (int i = 0; i < tasks.Count; i++)
		{
			tasks[i].ResetHero(true);
		}
		tasks.Clear();
		ResetTasks();
	}

	// GM test mode: the running tasks end within seconds.
	public void SetTest()
	{
		for (int i = 0; i < tasks.Count; i++)
		{
			if (tasks[i].currentStatus == FortressTaskStatus.InProgress)
			{
				tasks[i].duration = TEST_DURATION;
			}
		}
		SaveData();
	}

	// Asks the system, on leaving the game, to tell the player when the first running task ends.
	public void AddFortressNotification()
	{
		// -1 stands for no running task found yet.
		long left = -1;
		long now = GlobalFunc.getNowTimestamp();
		for (int i = 0; i < tasks.Count; i++)
		{
			if (tasks[i].currentStatus == FortressTaskStatus.InProgress)
			{
				// This is 0 or less for a task that is already due, and then no notification is
				// added.
				long end = tasks[i].startTime + tasks[i].duration - now;
				if (left < 0 || end < left)
				{
					left = end;
				}
			}
		}
		if (left > 0)
		{
			// Calls the Android static object game on the package's Game class, passing the
			// notification text and the time left.
			AndroidJavaClass jc = new AndroidJavaClass(ChannelMgr.GetInstance().packageName + ".Game");
			AndroidJavaObject obj = jc.GetStatic<AndroidJavaObject>("game");
			obj.Call("AddNotification", TextDataManager.GetText("UI_TEXT_FORTRESS_NOTIFICATION"), (int)left);
		}
	}

	FortressTask NewTask(int id)
	{
		FortressTask task = new FortressTask();
		task.id = id;
		// Gives 1 to 3 heroes, because the int Random.Range excludes the maximum.
		task.limitHeroCount = Random.Range(1, FortressTask.MAX_HERO_COUNT + 1);
		// The level limit is up to 4 below the player's level, and never below 1.
		task.limitLevel = Mathf.Max(1, UserData.instance.level - Random.Range(0, 5));
		// A camp of 0 to 4, where 0 means no requirement.
		task.limitSkillIds[0] = Random.Range(0, 5);
		int heroType = Random.Range(1, 7);
		// A type of 1 to 6 where 1 becomes 0 (none); Fits matches a hero whose heroType + 1 equals
		// the value.
		task.limitSkillIds[1] = heroType == 1 ? 0 : heroType;
		// A sex of 0 to 2; the trait slot at index 3 stays 0.
		task.limitSkillIds[2] = Random.Range(0, 3);
		task.duration = 3600 * Random.Range(1, 4);
		// For example, 2 heroes and 7200 seconds give 1000 × 2 × 2 = 4000 gold.
		task.rewardGold = 1000 * task.limitHeroCount * (task.duration / 3600);
		task.description = TextDataManager.GetText("UI_TEXT_FORTRESS_TASK_DESC");
		task.Refresh();
		return task;
	}

	public void SaveData()
	{
		List<int> data = new List<int>();
		for (int i = 0; i < tasks.Count; i++)
		{
			FortressTask task = tasks[i];
			data.Add(task.id);
			data.Add((int)task.currentStatus);
			data.Add(task.limitHeroCount);
			data.Add(task.limitLevel);
			data.AddRange(task.limitSkillIds);
			data.Add(task.duration);
			data.Add(task.rewardGold);
			// The start time is stored as an int, and ReadData widens it back to long.
			data.Add((int)task.startTime);
			data.AddRange(task.activeHeroIds);
		}
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EXPEDITIONTASK], data.ToArray());
		GlobalFunc.SaveData();
	}

	// Heroes picked for a task not started are not kept; those of a running task are away again.
	public void ReadData()
	{
		string key = UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_EXPEDITIONTASK];
		tasks.Clear();
		int[] data = PlayerPrefsX.hasKey(key) ? PlayerPrefsX.GetIntArray(key) : new int[0];
		// Reads only whole records of SAVE_LEN ints; a shorter leftover at the end is ignored.
		for (int p = 0; p + SAVE_LEN <= data.Length; p += SAVE_LEN)
		{
			FortressTask task = new FortressTask();
			task.id = data[p];
			task.currentStatus = (FortressTaskStatus)data[p + 1];
			task.limitHeroCount = data[p + 2];
			task.limitLevel = data[p + 3];
			for (int i = 0; i < FortressTask.LIMIT_COUNT; i++)
			{
				task.limitSkillIds[i] = data[p + 4 + i];
			}
			task.duration = data[p + 8];
			task.rewardGold = data[p + 9];
			task.startTime = data[p + 10];
			task.description = TextDataManager.GetText("UI_TEXT_FORTRESS_TASK_DESC");
			for (int i = 0; i < FortressTask.MAX_HERO_COUNT; i++)
			{
				int heroId = data[p + 11 + i];
				HeroData hero = heroId == -1 ? null : HeroManager.instance.getHeroByGuid(heroId);
				// Heroes of a running task are marked away again; a hero id that is no longer
				// found leaves its slot at -1.
				if (task.currentStatus == FortressTaskStatus.InProgress && hero != null)
				{
					task.activeHeroIds[i] = heroId;
					hero.isExpedition = true;
				}
			}
			task.Refresh();
			tasks.Add(task);
		}
		// With fewer than TASK_COUNT tasks, for example when nothing was saved, ResetTasks fills
		// the missing tasks and also renews every saved task that is not running.
		if (tasks.Count < TASK_COUNT)
		{
			ResetTasks();
		}
	}
}

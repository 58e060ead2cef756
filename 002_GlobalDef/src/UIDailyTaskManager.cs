/*
 * Shows the daily task list and routes each row's buttons either to award collection or to the
 * screen where the task can be done. Start caches the task manager, and Update polls its isDirty
 * flag to decide when to rebuild. Rows come from a pool that only grows and are refilled in place
 * on every rebuild. OnEnable and OnDisable swap the main camera, main menu and currency bar out
 * and back in. Goto clicks are delayed by 0.2 s through Invoke, and bEnable blocks all row clicks
 * during that delay.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using SimpleJson;
using CodeStage.AntiCheat.ObscuredTypes;

public class UIDailyTaskManager : MonoBehaviour
{
	public UIDailyTaskItem m_prfbItem;
	public GameObject  listContainer;
	public UIScrollView list;
	public UIGrid grid;
	public GameObject finishAllHint;
	
	DailyTaskDataManager m_mng;
	private List<UIDailyTaskItem> m_itemPool = new List<UIDailyTaskItem>();
	DailyTaskItem m_gotoData;

	/// <summary>
	/// False only between OnGotoDelay and the delayed OnGoto, which blocks both take and goto
	/// clicks for that 0.2 s.
	/// </summary>
	bool bEnable = true;

	// Use this for initialization
	void Start ()
	{
		// Update reads m_mng every frame, so it relies on this assignment happening in Start.
		m_mng = UserData.instance.m_dailyTaskMng;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (m_mng.isDirty)
		{
			// The flag is cleared before rebuilding, so each change causes one rebuild.
			m_mng.isDirty = false;
			// When every task is finished, the list is hidden and not rebuilt at all.
			if (m_mng.IsFinishedAll())
			{
				SafeGameObject.SetActiveSafe(finishAllHint, true);
				SafeGameObject.SetActiveSafe(listContainer, false);
			}
			else
			{
				SafeGameObject.SetActiveSafe(finishAllHint, false);
				SafeGameObject.SetActiveSafe(listContainer, true);

				CreateTaskList();
			}

			// The first-of-day flag is only handled on a frame where the list was dirty. It then
			// marks the awards dirty and saves the data.
			if (m_mng.isDailyFirst)
			{
				m_mng.isDailyFirst = false;
				m_mng.isAwardDirty = true;
				m_mng.saveData();
			}
		}
	}

	void OnEnable()
	{
		list.ResetPosition();

		//刷新功能开启键值， 保存提示已点击
		int funcUseValue = UserData.instance.functionUse;
		// Bit 0x08 of functionUse is set the first time the panel opens. It is persisted and the
		// function tip is refreshed, so later openings skip this block.
		if ((funcUseValue & 0x08) == 0)
		{
			funcUseValue = funcUseValue | 0x08;
			UserData.instance.functionUse = funcUseValue;
			PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_FUNC_USE], funcUseValue);
			GlobalFunc.SaveData();
			MainMenuManager.instance.CheckFuncTip();
		}

		UICurrencyManager.Hide();

		MainMenuManager.instance.MoveOutofCamera();
		UIManager.HideMainCamera();
	}

	void OnDisable()
	{
		// While the app is quitting, the camera, main menu and currency bar are not restored.
		if (GlobalData.bAppQuit == false)
		{
			UIManager.ResumeMainCamera();
			MainMenuManager.Back2MainMenu();
			UICurrencyManager.Show();
		}
	}

	void CreateTaskList()
	{
		int idx = 0;
		// Every pooled row is hidden first, and CreateTaskItem re-shows the ones it reuses. With 6
		// pooled rows and 4 tasks to show, rows 4 and 5 stay hidden.
		for (idx = 0; idx < m_itemPool.Count; ++idx)
		{
			m_itemPool[idx].Hide();
		}

		List<DailyTaskItem> allTask = m_mng.taskLst;
		int itemCount = 0;
		//先按顺序显示可领取的任务
		for (idx = 0; idx < allTask.Count; ++idx)
		{
			DailyTaskItem data = allTask[idx];
			// 不是结束状态&可以领取
			if (data.cur >= data.total && !data.finished)
			{
				CreateTaskItem(itemCount, data);
				++itemCount;
			}
		}
		//然后显示可进行的任务
		for (idx = 0; idx < allTask.Count; ++idx)
		{
			DailyTaskItem data = allTask[idx];
			// 不是结束状态&不是可领取
			if (data.cur < data.total && !data.finished)
			{
				CreateTaskItem(itemCount, data);
				++itemCount;
			}
		}
		// Makes the grid lay the shown rows out again in their new order.
		grid.repositionNow = true;
	}

	UIDailyTaskItem CreateTaskItem(int idx, DailyTaskItem data)
	{
		UIDailyTaskItem obj = null;
		// idx counts up by one per shown task, so it is never more than one past the pool's end.
		// Either an existing row is reused or a new one is appended at exactly that index.
		if (idx < m_itemPool.Count)			// 资源池够用
		{
			obj = m_itemPool[idx];
		}
		else
		{
			obj = KMTools.AddChild<UIDailyTaskItem>(grid.gameObject, m_prfbItem);
			m_itemPool.Add(obj);
			// Only new rows need the drag forwarded to the scroll view; reused rows already have
			// it.
			UIDragScrollView drag = obj.gameObject.GetComponent<UIDragScrollView>();
			if (drag != null)
			{
				drag.scrollView = list;
			}
		}
		if (obj != null)
		{
			obj.SetData(data);
			// The handlers are assigned on every reuse and replace whatever was there before.
			obj.takeEvent = OnTakeAward;
			obj.gotoEvent = OnGotoDelay;
			obj.Show();
		}
		return obj;
	}

	// 领取每日任务奖励
	public void OnTakeAward(DailyTaskItem data)
	{
		if (bEnable)
		{
			JsonObject obj = new JsonObject();
			obj.Add("status", 0);
			AndroidScript.instance.LogEvent("dailyTask", obj.ToString());

			m_mng.TakeAward(data);

			List<SuccessItem> taskItems = new List<SuccessItem>();
			DailyTaskData dailyStaticData = DailyTaskDataManager.GetStaticData(data.templateID);
			taskItems.Add(new SuccessItem("ui_mon_yinliang1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_GOLD"), dailyStaticData.awardNum));
			taskItems.Add(new SuccessItem("item_exp_c6", TextDataManager.GetText("UI_TEXT_ITEM_NAME_EXP"), dailyStaticData.exp));
			// Players at VIP level 3 or higher see two extra lines repeating the same amounts.
			// With awardNum 100 and exp 50, the popup lists 100 gold, 50 exp, 100 VIP gold and 50
			// VIP exp.
			if ((int)UserData.instance.vipLevel >= 3)
			{
				taskItems.Add(new SuccessItem("ui_mon_yinliang1", TextDataManager.GetText("UI_TEXT_ITEM_NAME_VIP_GOLD"), dailyStaticData.awardNum));
				taskItems.Add(new SuccessItem("item_exp_c6", TextDataManager.GetText("UI_TEXT_ITEM_NAME_VIP_EXP"), dailyStaticData.exp));
			}
			UIShowSuccessWindow.instance.Show(gameObject, taskItems.ToArray());
		}
	}

	// 前往任务界面
	public void OnGotoDelay(DailyTaskItem data)
	{
		if (bEnable)
		{
			m_gotoData = data;
			bEnable = false;
			// Invoke finds OnGoto by its name as a string, so renaming that method silently breaks
			// the delay.
			Invoke("OnGoto", 0.2f);
		}
	}

	public void OnGoto()
	{
		bEnable = true;

		DailyTaskItem data = m_gotoData;
		int templateID=data.templateID;

		DailyTaskData staticData = DailyTaskDataManager.GetStaticData(templateID);

		// Task types without a case do nothing. Several dungeon-style types share GotoDungeon, and
		// the endless and fortress battles both open pnl_EndLess.
		switch ((DailyTaskType)staticData.taskType)
		{
			case DailyTaskType.TaskDungeonBattle:         ////通关X关
				GotoDungeon();
				break;
			case DailyTaskType.TaskEndlessBattle:         ////挑战激情杀戮X次
				UIManager.instance.hideAll();
				UIManager.instance.show("pnl_EndLess");
				break;
			case DailyTaskType.TaskCopyEntranceBattle:      ////                通关X个遗忘地城
				GotoDungeon();
				break;
			case DailyTaskType.TaskExpDungeon:              ////                通关X个魔法迷宫
				GotoDungeon();
				break;
			case DailyTaskType.TaskUpgrade:                 ////                装备强化X次
				UIManager.instance.hideAll();
				UIManager.instance.show("EquipmentPanel");
				break;
			case DailyTaskType.TaskCoinDungeon:             ////                通关X个金币地城
				GotoDungeon();
				break;
			case DailyTaskType.TaskFortressBattle:          ////                参与X次阵营战
				UIManager.instance.hideAll();
				UIManager.instance.show("pnl_EndLess");
				break;
			case DailyTaskType.TaskExpeditionBattle:        ////                参与X次远征
				GotoDungeon();
				break;
			case DailyTaskType.TaskForgingEquip:            ////                锻造X次装备
				UIManager.instance.hideAll();
				UIManager.instance.show("FortressTaskPanel");
				break;
			case DailyTaskType.TaskLearnSkill:              ////                学习X次技能
				UIManager.instance.hideAll();
				UIManager.instance.show("SkillUpgradeWnd2");
				break;
			case DailyTaskType.TaskHeroRecruit:              ////                英雄招募X次
				UIManager.instance.hideAll();
				UIManager.instance.show("GeneralLottery");
				break;
			case DailyTaskType.TaskWorldBossBattle:              ////                世界BossX次
				GotoDungeon();
				break;
			case DailyTaskType.TaskBattleAreaBattle:              ////                战场X次
				GotoDungeon();
				break;
		}

	}

	/// <summary>
	/// Hides every UI, opens the map and then reopens the last dungeon view shown.
	/// </summary>
	void GotoDungeon()
	{
		UIManager.instance.hideAll();
		MainMenuManager.instance.showMap();
		DungeonDataManager.instance.uiMng.ShowLast();
	}
}

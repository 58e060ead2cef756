/*
 * Builds, tracks and saves the player's daily task list. CheckTaskList draws a new list whenever
 * the stored date string differs from today, picking rows from the static daily quest table by
 * player level. DoDailyTask updates the first task whose type matches, and TakeAward marks a task
 * finished and grants exp and rewards, doubled at VIP3 and above. Each change is saved through
 * saveData as four ints per task plus a date string and a first-day flag in PlayerPrefsX, and
 * readData rebuilds taskLst from them. Parsed static rows are cached in a static dictionary shared
 * by every instance.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System.Collections.Generic;
using UnityEngine;

public class DailyTaskDataManager
{
    /// <summary>
    /// Number of tasks drawn per day when the level pool holds at least this many rows; it is
    /// public and static, so changing it affects every later draw.
    /// </summary>
    public static int DAILY_TASK_COUNT = 6;
    /// <summary>
    /// Set to true by MakeNewTaskList when the feature is locked, making GetTaskIDPool treat the
    /// player as level 1; nothing in this class sets it back to false.
    /// </summary>
    private bool bUseSimpleTask;

    /// <summary>
    /// The manager is owned by UserData, so this returns UserData's field rather than creating an
    /// object here.
    /// </summary>
    public static DailyTaskDataManager instance
    {
        get { return UserData.instance.m_dailyTaskMng; }
    }

    public List<DailyTaskItem> taskLst = new List<DailyTaskItem>();
    public long taskDate;
    public string taskDateStr = string.Empty;
    /// <summary>
    /// Reused buffer filled by GetTaskIDPool; its indices line up with taskPool during a draw.
    /// </summary>
    private List<DailyTaskData> taskIDPool = new List<DailyTaskData>();
    /// <summary>
    /// Selection flags parallel to taskIDPool; the array only grows, so it can be longer than the
    /// current pool and only the first poolNumber entries are used.
    /// </summary>
    private bool[] taskPool;
    /// <summary>
    /// Static cache of parsed rows keyed by templateID; entries are added on first lookup and never
    /// removed.
    /// </summary>
    private static Dictionary<int, DailyTaskData> taskDic = new Dictionary<int, DailyTaskData>();

    public static csvDataParent staticData
    {
        get { return StaticDaily_quest.Instance(); }
    }

    /// <summary>
    /// Scratch list reused by serializeArrData and parseArrData; it is cleared at the start of
    /// each.
    /// </summary>
    private List<int> data = new List<int>();

    // 功能界面是否解锁
    public static bool IsFuncUnlock()
    {
        bool rlt = true;
        // A set DailyTask bit in functionClose means the feature is closed, so the result is false
        // only when that bit is set.
        int func = MonoInstancePool.getInstance<UserData>(true, null).functionClose;
        if ((func & ((int)UserDataDef.BitFunction.DailyTask)) != 0)
        {
            rlt = false;
        }

        return rlt;
    }

    public bool isDirty { get; set; }

    public static DailyTaskData GetStaticDataByIdx(int idx)
    {
        // Rows past the end give null; the templateID is read from column 0 of row idx, and
        // int.Parse throws if that cell is not a number.
        if (idx >= staticData.num())
        {
            return null;
        }

        string[,] data = staticData.getDataArray();
        int templateID = int.Parse(data[idx, 0]);
        return GetStaticData(templateID);
    }

    public static DailyTaskData GetStaticData(int templateID)
    {
        // Each templateID is parsed once; later calls return the same cached object.
        if (taskDic.ContainsKey(templateID))
        {
            return taskDic[templateID];
        }

        DailyTaskData data = new DailyTaskData();
        data.parseData(templateID);
        taskDic.Add(templateID, data);
        return data;
    }

    public void InitData()
    {
        // Marking both flags dirty makes the next reader treat the task list and award state as
        // changed.
        isDirty = true;
        isAwardDirty = true;
    }

    public void CheckTaskList()
    {
        string day = GlobalFunc.getTodayTimeStr();
        // Any difference triggers a new list, including an empty stored string on first run.
        if (day != taskDateStr)
        {
            MakeNewTaskList();
        }
    }

    public bool IsFinishedAll()
    {
        // An empty task list counts as all finished and returns true.
        bool rlt = true;
        for (int i = 0; i < taskLst.Count; ++i)
        {
            if (taskLst[i].finished == false)
            {
                rlt = false;
                break;
            }
        }

        return rlt;
    }

    public ObscuredBool isDailyFirst { get; set; }

    public bool isAwardDirty { get; set; }

    public bool hasAward()
    {
        bool rlt = false;
        for (int i = 0; i < taskLst.Count; ++i)
        {
            DailyTaskItem item = taskLst[i];
            // A task is claimable when its progress has reached its total but the award has not
            // been taken yet.
            if (!item.finished && item.cur >= item.total)
            {
                rlt = true;
                break;
            }
        }

        return rlt;
    }

    private void GetTaskIDPool(List<DailyTaskData> _pool)
    {
        _pool.Clear();
        int lvl = UserData.instance.level;
        // 如果功能没解锁，就用1级任务
        if (bUseSimpleTask)
        {
            lvl = 1;
        }
        // The first pass finds the smallest table level that is at or above the player's level;
        // for table levels 1, 10 and 20 a level 12 player gets 20. A level 25 player matches none,
        // so the highest level, 20, is used instead.
        int number = staticData.num();
        int minLvl = 9999;
        int maxLvl = 0;
        bool finded = false;
        for (int i = 0; i < number; ++i)
        {
            DailyTaskData data = GetStaticDataByIdx(i);
            if (lvl <= data.level && minLvl > data.level)
            {
                minLvl = data.level;
                finded = true;
            }

            if (maxLvl < data.level)
            {
                maxLvl = data.level;
            }
        }

        // When no level matched, maxLvl is used; with an empty table both stay 0 and the pool ends
        // up empty.
        if (!finded)
        {
            minLvl = maxLvl;
        }

        int func = MonoInstancePool.getInstance<UserData>(true, null).functionClose;
        // Friend give and receive tasks are left out of the pool when the FriendSendDaily bit of
        // functionClose is clear.
        bool friendDaily = (func & ((int)UserDataDef.BitFunction.FriendSendDaily)) == 0;
        for (int j = 0; j < number; ++j)
        {
            DailyTaskData data = GetStaticDataByIdx(j);
            // Only rows at exactly the chosen level enter the pool.
            if (minLvl == data.level)
            {
                if (friendDaily 
                    && (data.taskType == (int)DailyTaskDef.TaskType.GiveFriendSP
                        || data.taskType == (int)DailyTaskDef.TaskType.RecvFriendSP))
                {
                    continue;
                }

                _pool.Add(data);
            }
        }
    }

    public void MakeNewTaskList()
    {
        if (!IsFuncUnlock())
        {
            bUseSimpleTask = true;
        }

        isDailyFirst = true;
        GetTaskIDPool(taskIDPool);
        int poolNumber = taskIDPool.Count;
        // The draw size is the smaller of DAILY_TASK_COUNT and the pool size; a pool of 4 gives 4
        // tasks, and an empty pool gives none.
        int randNumber = DAILY_TASK_COUNT;
        if (poolNumber < DAILY_TASK_COUNT)
        {
            randNumber = poolNumber;
        }

        if (taskPool == null || taskPool.Length < poolNumber)
        {
            taskPool = new bool[poolNumber];
        }

        // 初始化池子
        int i = 0;
        for (i = 0; i < poolNumber; ++i)
        {
            taskPool[i] = false;
        }

        // 随机任务
        int randDx = 0;
        for (i = 0; i < randNumber; ++i)
        {
            // Each pick starts at a random slot and probes forward with wraparound to the next
            // free one. For a pool of 8 with slots 2 and 3 taken, a roll of 2 lands on 4. The
            // probe always ends because no more than poolNumber slots are taken.
            randDx = Random.Range(0, poolNumber);
            while (taskPool[randDx])
            {
                ++randDx;
                randDx %= poolNumber;
            }
            taskPool[randDx] = true;
        }

        taskLst.Clear();
        // Tasks are added in pool order, not draw order, and idx is set to the position in
        // taskLst, which TakeAward relies on.
        for (i = 0; i < poolNumber; ++i)
        {
            if (taskPool[i])
            {
                DailyTaskData data = taskIDPool[i];
                DailyTaskItem newItem = new DailyTaskItem();
                newItem.idx = taskLst.Count;
                newItem.templateID = data.templateID;
                newItem.cur = 0;
                newItem.total = data.taskValue;
                newItem.finished = false;
                taskLst.Add(newItem);
            }
        }

        taskDateStr = GlobalFunc.getTodayTimeStr();
        isDirty = true;
        saveData();
    }

    /// <summary>
    /// Draws the same way over every table row, ignoring level, the simple-task flag and the friend
    /// filter.
    /// </summary>
    public void MakeNewTaskListFromAll()
    {
        isDailyFirst = true;
        int poolNumber = staticData.num();
        int randNumber = DAILY_TASK_COUNT;
        // When the whole table has fewer than DAILY_TASK_COUNT rows, the list, date and saved data
        // are left unchanged.
        if (poolNumber < DAILY_TASK_COUNT)
        {
            Debuger.LogError("Task not enough!");
            return;
        }

        if (taskPool == null || taskPool.Length < poolNumber)
        {
            taskPool = new bool[poolNumber];
        }

        // 初始化池子
        int i = 0;
        for (i = 0; i < poolNumber; ++i)
        {
            taskPool[i] = false;
        }

        // 随机任务
        int randDx = 0;
        for (i = 0; i < randNumber; ++i)
        {
            randDx = Random.Range(0, poolNumber);
            while (taskPool[randDx])
            {
                ++randDx;
                randDx %= poolNumber;
            }
            taskPool[randDx] = true;
        }

        taskLst.Clear();
        for (i = 0; i < poolNumber; ++i)
        {
            if (taskPool[i])
            {
                DailyTaskData data = GetStaticDataByIdx(i);
                DailyTaskItem newItem = new DailyTaskItem();
                newItem.idx = taskLst.Count;
                newItem.templateID = data.templateID;
                newItem.cur = 0;
                newItem.total = data.taskValue;
                newItem.finished = false;
                taskLst.Add(newItem);
            }
        }

        taskDateStr = GlobalFunc.getTodayTimeStr();
        isDirty = true;
        saveData();
    }

    /// <summary>
    /// Every row in the level pool becomes a task, with no random selection.
    /// </summary>
    public void CreateAllTasks()
    {
        isDailyFirst = true;
        GetTaskIDPool(taskIDPool);
        int poolNumber = taskIDPool.Count;

        taskLst.Clear();
        for (int i = 0; i < poolNumber; ++i)
        {
            DailyTaskData data = taskIDPool[i];
            DailyTaskItem newItem = new DailyTaskItem();
            newItem.idx = taskLst.Count;
            newItem.templateID = data.templateID;
            newItem.cur = 0;
            newItem.total = data.taskValue;
            newItem.finished = false;
            taskLst.Add(newItem);
        }

        taskDateStr = GlobalFunc.getTodayTimeStr();
        isDirty = true;
        saveData();
    }

    public void saveData()
    {
        // The first-day flag is stored as 1 or 0, and readData reads it back the same way.
        if (isDailyFirst == true)
        {
            PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TASK_DAILY_FIRST], 1);
        }
        else
        {
            PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TASK_DAILY_FIRST], 0);
        }

        PlayerPrefsX.SetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TASK_TIME], taskDateStr);
        PlayerPrefsX.SetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TASK_DATAS], serializeArrData());

        GlobalFunc.SaveData();
    }

    /// <summary>
    /// The dirty flags are set first so that any loaded state is treated as changed.
    /// </summary>
    public void readData()
    {
        InitData();

        if (PlayerPrefsX.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TASK_DAILY_FIRST]))
        {
            int bDailyFirst = PlayerPrefsX.GetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TASK_DAILY_FIRST]);
            isDailyFirst = bDailyFirst == 1 ? true : false;
        }
        else
        {
            // A missing key defaults the first-day flag to true.
            isDailyFirst = true;
        }

        // When no date is stored, taskDateStr keeps its current value, which is empty on a fresh
        // object, so the next CheckTaskList builds a new list.
        if (PlayerPrefsX.hasKey(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TASK_TIME]))
        {
            taskDateStr = PlayerPrefsX.GetString(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TASK_TIME], string.Empty);
        }
        int[] arr = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_TASK_DATAS]);
        parseArrData(arr);
    }

    /// <summary>
    /// Flattens each task into four ints in a fixed order: templateID, total, cur, then finished as
    /// 1 or 0. Two tasks give eight ints, and parseArrData reads the same layout back.
    /// </summary>
    public int[] serializeArrData()
    {
        data.Clear();
        for (int i = 0; i < taskLst.Count; ++i)
        {
            data.Add(taskLst[i].templateID);
            data.Add(taskLst[i].total);
            data.Add(taskLst[i].cur);
            data.Add(taskLst[i].finished ? 1 : 0);
        }

        int[] arr = new int[data.Count];
        for (int i = 0; i < data.Count; ++i)
        {
            arr[i] = data[i];
        }

        return arr;
    }

    public bool parseArrData(int[] arr)
    {
        // Arrays of zero or one entries are rejected, and the existing taskLst is kept unchanged.
        if (arr.Length <= 1)
        {
            return false;
        }

        data.Clear();
        taskLst.Clear();
        for (int i = 0; i < arr.Length; ++i)
        {
            data.Add(arr[i]);
        }

        int idx = 0;
        // Leftover ints that do not fill a full group of four are ignored; for example, 10 ints
        // give two tasks.
        int dataLen = data.Count / 4;   // id total cur finished
        for (int i = 0; i < dataLen; ++i)
        {
            DailyTaskItem newItem = new DailyTaskItem();
            newItem.idx = i;
            newItem.templateID = data[idx++];
            newItem.total = data[idx++];
            newItem.cur = data[idx++];
            int f = data[idx++];
            newItem.finished = f == 1 ? true : false;
            
            taskLst.Add(newItem);
        }

        return true;
    }

    public void DoDailyTask(int _type, int _value)
    {
        // Events are dropped entirely while the feature is locked.
        if (!IsFuncUnlock())
        {
            return;
        }

        int taskIdx = 0;
        bool find = false;
        // Only the first task of a matching type gets progress, even if several tasks share that
        // type.
        for (int i = 0; i < taskLst.Count; ++i)
        {
            int templateID = taskLst[i].templateID;
            DailyTaskData taskData = GetStaticData(templateID);
            if (_type == taskData.taskType)
            {
                find = true;
                taskIdx = i;
                break;
            }
        }

        if (find)
        {
            SetTaskValue(taskIdx, _type, _value);
        }
    }

    public int killOnceCount { get; set; }

    public int useGeneralSkillInOneGameCount { get; set; }     // 一次游戏中释放武侠技能的次数

    /// <summary>
    /// Most task types add 1 per event with no cap, so cur can rise past total. Types 3 and 12 are
    /// thresholds: for a total of 10, a value of 7 changes nothing and a value of 12 sets cur to
    /// 10.
    /// </summary>
    private void SetTaskValue(int idx, int _type, int _value)
    {
        DailyTaskItem item = taskLst[idx];
        switch (_type)
        {
            case 1:
                item.cur += 1;   // 主角顺杀
                break;
            case 2:
                item.cur += 1;   // 武侠释放技能，累加
                break;
            case 3:
                if (item.cur < item.total && _value >= item.total)
                {
                    item.cur = item.total;   // 击杀超过10个
                }
                break;
            case 4:
                item.cur += 1;   // 签到累计完成钻石
                break;
            case 5:
                item.cur += 1;   // 每天首次登陆
                break;
            case 6:
                item.cur += 1;   // 精英副本1次
                break;
            case 7:
                item.cur += 1;   // 挑战神树一次
                break;
            case 8:
                item.cur += 1;   // 获得指定体力
                break;
            case 9:
                item.cur += 1;   // 扫荡1次
                break;
            case 10:
                item.cur += 1;   // 提升武功1次
                break;
            case 11:
                item.cur += 1;   // 一键提升武功1次
                break;
            case 12:     // 武侠技能在一次游戏中释放10次
                if (item.cur < item.total && _value >= item.total)
                {
                    item.cur = item.total;
                }
                break;
            case 13:     // 寻宝1次
                item.cur += 1;
                break;
            default:
                break;
        }

        // Writing the item back keeps the list entry current, whether DailyTaskItem is a class or
        // a struct.
        taskLst[idx] = item;
        isDirty = true;
        isAwardDirty = true;
        saveData();
    }

    /// <summary>
    /// The task is found by data.idx, so it must be an item built by this manager. Finished state
    /// and progress are not checked here.
    /// </summary>
    public void TakeAward(DailyTaskItem data)
    {
        data.finished = true;
        taskLst[data.idx] = data;

        DataStatistics.instance.AddRecord("dailyTask", 1, false);
        DataStatistics.instance.SaveLocalData();

        saveData();
        isDirty = true;
        isAwardDirty = true;

        // VIP3 and above doubles both exp and reward; a task worth 50 exp then gives 100 to the
        // main hero and 100 to the general hero, if one exists.
        int mutipile = 1;
        if (UserData.instance.vipLevel >= (int)UserDataDef.VipType.VIP3)
        {
            mutipile = 2;
        }

        DailyTaskData taskData = GetStaticData(data.templateID);
        HeroData mainHero = HeroManager.instance.getMainHero();
        mainHero.exp = mainHero.exp + taskData.exp * mutipile;
        HeroData generalHero = HeroManager.instance.getGeneralHero();
        if (generalHero != null)
        {
            generalHero.exp = generalHero.exp + taskData.exp * mutipile;
        }

        HeroManager.instance.saveMainHero();
        HeroManager.instance.saveGeneralHero();
        // Award types other than gold, diamond or material give only the exp.
        switch (taskData.awardType)
        {
            case (int)DailyTaskDef.RewardType.Gold:
                UserData.instance.addMoney((int)UserDataDef.Money.gold, taskData.awardNum * mutipile, UDStatistics.DataKey.GoldByOther, false);
                AndroidScript.instance.onReward((taskData.awardNum * mutipile).ToString(), GlobalDef.RewordType.DAILYTASK_REWORD, "1");
                break;
            case (int)DailyTaskDef.RewardType.Diamond:
                UserData.instance.addMoney((int)UserDataDef.Money.diamond, taskData.awardNum * mutipile, UDStatistics.DataKey.GemByOther, false);
                AndroidScript.instance.onReward((taskData.awardNum * mutipile).ToString(), GlobalDef.RewordType.DAILYTASK_REWORD, "2");
                break;
            case (int)DailyTaskDef.RewardType.Material:
                // 奖励的是材料
                BagManager.instance.getMaterialBag().addToNum(taskData.awardID, taskData.awardNum * mutipile);
                BagManager.instance.saveData();
                break;
        }
    }

    public void RecordKillOnce()
    {
        DoDailyTask((int)DailyTaskDef.TaskType.KillEnemyOnce, killOnceCount);
        // 顺杀数量 记录
        if (killOnceCount >= 5 && EndLessCtrl.instance)
        {
            EndLessCtrl.instance.EventKillEnemyCount();
        }
    }

    public void RecordGeneralSkillInOneGame()
    {
        // Passes the per-game skill count as the value for the threshold check in SetTaskValue.
        DoDailyTask((int)DailyTaskDef.TaskType.GeneralSkillInOneGame, useGeneralSkillInOneGameCount);
    }
}

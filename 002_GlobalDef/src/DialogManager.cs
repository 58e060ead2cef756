/*
 * Plays a sequence of story entries that is parsed by id. Init resets the index and shows the
 * first entry, Play hands the current entry to the DialogPlay panel, and CurDialogFinish moves the
 * index forward. Update counts down and calls Play again after waitTime seconds with no input,
 * which either completes the typing or advances. When no entry is left, or on Skip, Finish runs
 * the one-shot callback, raises DialogEvent and hides the object.
 */
using UnityEngine;

public class DialogManager : MonoBehaviour {
	public delegate void DelFinish();
	private event DelFinish eventFinish;

	public DialogPlay pnlDialog;
	public GameObject goSkip;

	private int curIdx;
	private bool isFinished;
	/// <summary>
	/// Idle seconds before Update calls Play again; each Play resets timeParam to this value.
	/// </summary>
	[SerializeField]	private float waitTime = 100;

	private float timeParam = 100;
	private StoryItem storyItem = new StoryItem();
	private bool BICount;
	private string BIStr = "start";
	/// <summary>
	/// Makes sure each entry index is logged once; CurDialogFinish clears it when the index
	/// advances.
	/// </summary>
	private bool BIRecord;

	private static DialogManager mInstance;
	public static DialogManager instance
	{
		get{
			if(mInstance == null)
			{
				mInstance = FindObjectOfType(typeof(DialogManager)) as DialogManager;
			}
			if(mInstance == null)
			{
				GameObject obj ;
				// Builds the manager from its prefab and parents it under the UI camera with zero
				// offset and unit scale.
				obj = (GameObject)Instantiate(Resources.Load ("Prefab/StorySystem/DialogManager"));
				mInstance = obj.GetComponent<DialogManager>();
				UICamera uiCamera = ObjectManager.uiCamera;
				mInstance.transform.parent = uiCamera.transform;
				mInstance.transform.localPosition = Vector3.zero;
				mInstance.transform.localScale = Vector3.one;

			}
			return mInstance;
		}
	}

	/// <summary>
	/// Reports only whether an instance has been cached, not whether it is active.
	/// </summary>
	public static bool showed()
	{

		if(mInstance == null)
		{
			return false;
		}

		return true;
	}

	public void Init(int tempId, DelFinish method, bool isBI = false, string strBI = "")
	{
		storyItem.parseData(tempId);
		BICount = isBI;
		BIStr = strBI;
		// A null method keeps any earlier callback that Finish has not consumed yet.
		if(method != null)
		{
			eventFinish = method;
		}
		curIdx = 0;
		SafeGameObject.SetActiveSafe(gameObject , true);
		// Clearing the latch lets Finish run again for this new sequence.
		isFinished = false;
		Play();
	}

	public void Init(int temId, bool isHideSkip, DelFinish method)
	{	
		// Analytics stay off on this path, and goSkip is toggled only after the first entry is
		// already shown.
		Init (temId , method);
		if(goSkip)
		{
			SafeGameObject.SetActiveSafe(goSkip,!isHideSkip);
		}
	}

	void Awake()
	{
		if(mInstance == null)
		{
			mInstance = this;
		}
	}

	void Update()
	{
		// In DemoMainScene the countdown uses scaled Time.deltaTime, so timeScale also slows
		// auto-advance; in other scenes it uses NGUI's RealTime.deltaTime instead.
		if(string.Compare(Application.loadedLevelName , "DemoMainScene") == 0)
		{
			timeParam -= Time.deltaTime;
		}
		else
		{
			timeParam -= RealTime.deltaTime;
		}

		if(timeParam < 0)
		{
			Play();
		}
	}

	public void Play()
	{
		// Both clicks and the timer route through here, so either one restarts the idle wait.
		timeParam = waitTime;
		StroyStruct data = storyItem.GetDataByIdx(curIdx);
		if(data != null)
		{
			SafeGameObject.SetActiveSafe(pnlDialog.gameObject, true);
			pnlDialog.Play(data);
			// For example, a repeat Play on entry 0 of a start dialog does not log a second time
			// until CurDialogFinish moves to entry 1.
			if(BICount && !BIRecord)
			{
				BIRecord = true;
				AddBI(curIdx.ToString());
			}
		}
		else
		{
			Finish(); 
		}
	}

	public void Skip()
	{
		if(BICount)
		{
			AddBI("skip");
		}
		Finish();
	}

	public void CurDialogFinish()
	{
		curIdx ++;
		BIRecord = false;
	}

	private void Finish()
	{
		// Guards against a second call, for example Skip followed by the timer, so callbacks fire
		// once per Init.
		if(!isFinished)
		{
			isFinished = true;
			if(eventFinish != null)
			{
				eventFinish();
				eventFinish = null;
			}
			DialogEvent.Finished();
			SafeGameObject.SetActiveSafe(gameObject , false);
		}
	}

	private bool IsUnlockLevel()
	{

		// Dungeon 360100 counts as cleared once it has at least one star; any other dungeon counts
		// as cleared when its id is below lastDungeonID. Cleared dungeons skip story dialog.
		int laodingLevel = 360100;
		if(LevelData.curDungeonId == laodingLevel)
		{
			if(DungeonDataManager.GetStaticData(LevelData.curDungeonId).star > 0)
			{
				return true;
			}
			else
			{
				return false;
			}

		}

		return LevelData.curDungeonId < DungeonDataManager.instance.lastDungeonID;
	}

	public void ShowDungeonOPDialog(DelFinish method)
	{
		if(IsUnlockLevel())
		{
			if(method != null)
			{
				method();
			}
		}
		else
		{
			int diaId = DungeonItem.GetData(LevelData.curDungeonId).gamebegin_dialog;
			// A dialog id of 0 means no opening dialog, so method runs at once; otherwise method
			// runs later from Finish.
			if(diaId == 0)
			{
				if(method != null)
				{
					method();
				}
			}
			else
			{
				Init(diaId , method , true ,"start");
			}
		}
	}

	public void ShowDungeonENDialog(DelFinish method)
	{
		if(IsUnlockLevel())
		{
			if(method != null)
			{
				method();
			}
		}
		else
		{
			// Mirrors the opening case, using gameover_dialog and logging under "end".
			int diaId = DungeonItem.GetData(LevelData.curDungeonId).gameover_dialog;
			if(diaId == 0)
			{
				if(method != null)
				{
					method();
				}
			}
			else
			{
				Init(diaId , method , true ,"end");
			}
		}
	}

	private void AddBI(string str)
	{
		int dungeonId = LevelData.curDungeonId - 360000;
		// For example, dungeon 360012 at entry 3 of a start dialog gives "12-start-3", and
		// skipping that dialog gives "12-start-skip".
		string BIStep = string.Empty + dungeonId + "-" + BIStr + "-" + str;	
		SimpleJson.JsonObject jsonDic = new SimpleJson.JsonObject();
		jsonDic.Add("step" , BIStep);
		AndroidScript.instance.LogEvent("dialog" , jsonDic.ToString());
	}
}

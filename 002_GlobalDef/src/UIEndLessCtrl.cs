/*
 * Menu panel for endless mode. When enabled, it records that the feature was used and shows the
 * high score, the remaining attempts and whether sweeping is available. Its buttons start a run or
 * a sweep. A static self, set in Awake, lets the finish panel call back into it. The finish panel
 * is created lazily from a prefab under this object's parent and is reused by the sweep flow.
 */
using UnityEngine;

public class UIEndLessCtrl : MonoBehaviour
{
	[SerializeField]
	private UILabel labNum;
	[SerializeField]
	private UILabel labScores;
	//Sweep
	[SerializeField]
	private GameObject goHasSweep;
	[SerializeField]
	private GameObject goHasntSweep;

	private int num;

	private UIEndLessFinish mPnlFinish;

	/// <summary>
	/// The panel is built on first access as a child of this object's parent. EnterSweep destroys
	/// it, so the next access builds a new one.
	/// </summary>
	private UIEndLessFinish pnlFinish
	{
		get
		{
			if(mPnlFinish == null)
			{
				mPnlFinish = KMTools.AddChild<UIEndLessFinish>(transform.parent.gameObject,
				                                      		 GetPrefab.pnlEndLessFinish, 
				                                       		 true, 
					                                         false);
			}

			return mPnlFinish;
		}
	}
	
	public static UIEndLessCtrl self;

	void Awake()
	{
		self = this;
	}

	/// <summary>
	/// Reading this property creates the finish panel if none exists yet.
	/// </summary>
	public static bool isOpenFinishedPnl
	{
		get
		{
			if(self == null)
				return false;

			if((self.pnlFinish).gameObject.activeSelf)
				return true;
			
			return false;
		}
	}
	// Use this for initialization
	void Start () 
	{
	
	}

    void OnEnable()
    {        
        int functionUse = UserData.instance.functionUse;
        // On the first visit the ENDLESS bit is set, saved to prefs and the menu tips are
        // refreshed; later visits skip this block.
        if ((functionUse & (int)GlobalDef.FunctionUse.ENDLESS) == 0)
        {
            functionUse |= (int)GlobalDef.FunctionUse.ENDLESS;
            UserData.instance.functionUse = functionUse;
            PlayerPrefsX.SetInt(UserDataDef.UserProName[(int)GlobalDef.UserPro.PRO_FUNC_USE], functionUse);
            GlobalFunc.SaveData();
            MainMenuManager.instance.CheckFuncTip();

        }
		//init
		EndLessManager.instance.Init();
		
		//high score
		if(labScores)
		{
			string wawa = TextDataManager.GetText("UI_TEXT_ENDLESS_SCORE_DESC1", null, TextDataManager.LANGUAGE.DEFAULT);
			
			string res = string.Format(wawa, 
			                           EndLessManager.instance.highScore,
			                           EndLessManager.instance.beginStep,
			                           EndLessManager.instance.highStep);
			
			int beginStepForDay = EndLessManager.instance.beginStepForDay;
			
			int endStepForDay = EndLessManager.instance.endStepForDay;
			
			
			// The text is built from localized templates: DESC1, then either DESC2 with the day's
			// step range, or DESC3 when beginStepForDay is 0 or less.
			if(beginStepForDay > 0)//has data
			{
				wawa = TextDataManager.GetText("UI_TEXT_ENDLESS_SCORE_DESC2", null, TextDataManager.LANGUAGE.DEFAULT);
				res += string.Format(wawa, beginStepForDay, endStepForDay);
			}
			else//nodata
			{
				wawa = TextDataManager.GetText("UI_TEXT_ENDLESS_SCORE_DESC3", null, TextDataManager.LANGUAGE.DEFAULT);
				
				res +=wawa;
			}
			
			labScores.text = res;
		}
		//num
		if(labNum)
		{
			// num also gates BtnBattle and EnterSweep, but it is refreshed only when labNum is
			// assigned. A count of 0 out of 5 would show as "0 / 5" in red.
			num = EndLessManager.instance.count;
			
			if(num > 0)
			{
				labNum.color = Color.green;
			}
			else
			{
				labNum.color = Color.red;
			}
			labNum.text = num + " / " + EndLessManager.instance.maxCount;
		}

		bool isFirst = EndLessManager.instance.IsFirst();
		
		SafeGameObject.SetActiveSafe(goHasSweep, !isFirst);
		
		SafeGameObject.SetActiveSafe(goHasntSweep, isFirst);
    }
	
	public void BtnBattle()
	{
		// The checks run in order: no attempts left shows the VIP tip, a full equipment bag blocks
		// entry, and otherwise a run starts in dungeon 399001.
		if(num <= 0)
		{
			ShowVIPTip();
		}
		else if(BagManager.instance.IsFullByEquipment())
		{
			UITipManager.ShowEquipBagFull();
		}
		else
		{
			EndLessManager.instance.EnterEndLess();
			
			int dianumIndex = Random.Range(1, 2);
            LevelData.SetData(399001, dianumIndex);
			
			SceneCtrl.ToGame();
		}
    }

	
	private void EventOK()
	{
		SafeGameObject.SetActiveSafe(this.gameObject, false);
		
		FuncWindowControl.Show(GlobalDef.UIState.UI_VIP);
	}

	public void EnterSweep()
	{
		if(num <= 0)
		{
			ShowVIPTip();
		}
		else
		{
			int dianumIndex = Random.Range(1, 2);
			LevelData.SetData(399001, dianumIndex);
			
			EndLessManager.instance.EnterEndLess();

			// DestroyImmediate removes the old panel at once, so the pnlFinish getter below builds
			// a new one.
			if(mPnlFinish)
			{
				DestroyImmediate(mPnlFinish.gameObject);
			}
			EndLessManager.EnterSweep();

			pnlFinish.ShowPanelByMenuScene();
			SafeGameObject.SetActiveSafe(this.gameObject, false);
		}
    }

	private void ShowVIPTip()
	{
		// At the maximum count only a notice is shown. Otherwise a dialog offers to open the VIP
		// window, and choosing it runs EventOK.
		if(EndLessManager.instance.IsMaxCount())
		{
			UITipManager.instance.ShowNormal("Tip_EndlessCount0", null);
		}
		else
		{
			UITipManager.instance.ShowAreYouSure(null,
			                                     "Tip_ENDLESS_COUNT_0",
			                                     EventOK,
			                                     null,
			                                     "TIP_BUTTON_GOTO_VIP",
			                                     "TIP_BUTTON_EXIT");
		}
	}
}

/*
 * Battle HUD for PvE levels. On top of the base panel it adds an achievement tip, a popup, a
 * convoy HP slot and an end screen for endless mode. AddCharacterUI binds one tracked character's
 * HP and death events to a slot, and that character's death hides the slot again. ShowGameEnd
 * sends endless levels to their own finish panel.
 */
using UnityEngine;

public class UIBattlePvePanel : UIBattlePanel {

	public Transform guidePauseBtn;	

	[SerializeField]
	private UIEndLessFinish pnlEndLessFinish;
	
	[SerializeField]
	private GameObject pnlAchievementTip;

	[SerializeField]
	private TweenScale twnAchievementTip;

	[SerializeField]
	private UIPVETipPop popTip;


	[SerializeField]
	private CommonSlot myConvoySlot;
	[SerializeField]
	private CommonSlot enemyConvoySlot;

	private Character curCharacter;

	[SerializeField]
	private UIPlayTween twnLastStep;


	

	private CommonSlot curSlot;

    public override void InitUI()
    {
        base.InitUI();
        // The pause button is hidden while guide module 0 is active.
        if (MonoInstancePool.getInstance<GuideLocalData>().curGuideModule == 0)
            SafeGameObject.SetActiveSafe(guidePauseBtn.gameObject, false);
    }
	
	public void BtnRestart()
	{
    }

	public void BtnExit()
	{
		SceneCtrl.ToMenu();
	}

	public void ShowAchievementTip()
	{
		SafeGameObject.SetActiveSafe(pnlAchievementTip, true);

		twnAchievementTip.PlayForward();
	}

	public void BtnAchievemTip()
	{
		// The battle begins only when the reverse tween finishes, because BattleBegin is attached
		// by name to onFinished.
		twnAchievementTip.PlayReverse();
		twnAchievementTip.onFinished.Add(new EventDelegate(this, "BattleBegin"));
		SafeGameObject.SetActiveSafe(pnlAchievementTip, false);
	}

	public void BattleBegin()
	{
		LevelFlowCtrl.instance.FightBegin();
	}
	


	public void PopTip(string title, string count, string sprIconName)
	{
		popTip.ShowTip(title, count, sprIconName);
	}

	public void AddCharacterUI(Character target)
	{
		// The previous character is unsubscribed first, so its HP changes and death stop driving
		// the slot.
		if(curSlot != null && curCharacter != null)
		{
			curCharacter.LogoutEventOnPropChange(curSlot.SetHPSlider, GlobalDef.NewHeroProperty.PRO_HP);
			curCharacter.eventDead -= CurEnemyDeadForUI;
		}

		curCharacter = target;

		// Escort and Defend levels use the friendly slot and all other levels use the enemy slot.
		// Defend still gets the mk_stage3 icon below.
		if( LevelData.levelType == GlobalDef.LevelType.Escort || 
		   LevelData.levelType == GlobalDef.LevelType.Defend)
		{
			curSlot = myConvoySlot;
		}
		else
		{
			curSlot = enemyConvoySlot;
		}
		
		SafeGameObject.SetActiveSafe(curSlot.gameObject, true);

		target.LoginEventOnPropChange(curSlot.SetHPSlider, GlobalDef.NewHeroProperty.PRO_HP);
		curCharacter.eventDead += CurEnemyDeadForUI;
		//icon
		string sprName = string.Empty;
        if (LevelData.levelType == GlobalDef.LevelType.Escort)
		{
			sprName = "mk_stage2";
		}
		else
		{
			sprName = "mk_stage3";
		}

		curSlot.SetIcon(sprName, false);

	}

	public void PlayLastStep()
	{
		twnLastStep.Play(true);
	}

    /// <summary>
    /// isFinished is set before either end panel opens, and the general-skill record runs in both
    /// cases.
    /// </summary>
    public override void ShowGameEnd(bool isWin)
    {
        isFinished = true;
		if(LevelData.levelType == GlobalDef.LevelType.Endless)
		{
			pnlEndLessFinish.ShowPanel();
		}
		else
		{
			base.ShowGameEnd(isWin);
		}
		DailyTaskDataManager.instance.RecordGeneralSkillInOneGame();
    }

	/// <summary>
	/// Clearing curCharacter lets the next AddCharacterUI skip the unsubscribe step; curSlot keeps
	/// its value.
	/// </summary>
	private void CurEnemyDeadForUI(Character target)
	{
		curCharacter = null;
		
		Debug.Log("Todo: enemy dead ");
		SafeGameObject.SetActiveSafe(curSlot.gameObject, false);
	}


	/// <summary>
	/// Returns the transform of the first entry in the hero's skill list.
	/// </summary>
	public Transform GetSkillTrans()
	{
		return uiHero.GetSkills()[0].transform;
	}


	
	public Vector3 GetHeroIconPos()
	{
		return uiHero.transform.position;
	}
}

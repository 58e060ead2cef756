/*
 * Base battle HUD panel behind the manager's PVE, PVP and Arcade panels: InitUI binds the hero and
 * general widgets and shows the panel, and ShowGameEnd shows the win or lose screen, advances
 * guide progress and picks the window for after the battle. Once ShowGameEnd has run, isFinished
 * blocks the pause and continue buttons. WaitForSkill and SkillFinished raise waitCDEvent and
 * cdFinishEvent so listeners can hide and show buttons around a skill.
 */
using UnityEngine;

public class UIBattlePanel : MonoBehaviour
{
    [SerializeField]
    protected UIBattleCharacter uiHero;
    [SerializeField]
    protected UIBattleCharacter uiGeneral;
    [SerializeField]
    protected UIBattleFinishPanel pnlFinishWin;
    [SerializeField]
    protected UIBattleFinishPanel pnlFinishLose;
    /// <summary>
    /// Set by ShowGameEnd and never cleared here, so pause and continue stay blocked for the rest
    /// of the battle.
    /// </summary>
    protected bool isFinished;
    private bool isInGame = true;
    protected MyPlayer m_player { get { return ObjectManager.myPlayer; } }

    // 放技能的时候隐藏按钮 技能施放完了显示按钮
    public delegate void CDEvent();
    public event CDEvent waitCDEvent;
    public event CDEvent cdFinishEvent;

    public virtual void InitUI()
    {
        // Each widget is optional; a missing one is skipped.
        if (uiHero)
        {
            uiHero.Init(ObjectManager.myPlayer);
        }
        if (uiGeneral)
        {
            uiGeneral.Init(ObjectManager.myGeneral);            
        }
        SafeGameObject.SetActiveSafe(gameObject, true);
    }

    public virtual void ShowGameEnd(bool isWin)
    {
        isFinished = true;
        bool flag = false;
        DungeonData staticData = DungeonDataManager.GetStaticData(LevelData.curDungeonId);
        // flag is true when the dungeon's static star is Score.No; only then, and only in the
        // guide dungeon, is the guide equipment reset.
        if (staticData.star == GlobalDef.Score.No)
        {
            flag = true;
        }
        if (LevelData.curDungeonId == GlobalData.GUIDE_DUNGEON_ID && flag)
        {
            MonoInstancePool.getInstance<GuideLocalData>(true, null).resetEquip();
        }
        if (isWin)
        {
            pnlFinishWin.ShowPanel();
        }
        else
        {
            pnlFinishLose.ShowPanel();
        }
        // Read before setFinish, so the GUIDE_MODULE19 check below sees the module current when
        // the battle ended.
        int guideModule = MonoInstancePool.getInstance<GuideLocalData>(true, null).curGuideModule;
        if (isWin && MonoInstancePool.getInstance<GuideLocalData>(true, null).isInGuideGame())
        {
            MonoInstancePool.getInstance<GuideLocalData>(true, null).setFinish(guideModule);
            // curGuideModule is read again after setFinish; finishing DUNGEON_ID1 also finishes
            // MWAIT_UI2.
            if (MonoInstancePool.getInstance<GuideLocalData>(true, null).curGuideModule == (int)GuideModuleType.DUNGEON_ID1)
            {
                MonoInstancePool.getInstance<GuideLocalData>(true, null).setFinish((int)GuideModuleType.MWAIT_UI2);
            }
            MonoInstancePool.getInstance<GuideLocalData>(true, null).saveData();
        }
        if (guideModule == (int)GuideModuleType.GUIDE_MODULE19)
        {
            MonoInstancePool.getInstance<GuideLocalData>(true, null).setFinish(guideModule);
            // Besides finishing the module, the current module and step are both set to -1 before
            // saving.
            MonoInstancePool.getInstance<GuideLocalData>(true, null).curGuideModule = -1;
            MonoInstancePool.getInstance<GuideLocalData>(true, null).curGuideModuleStep = -1;
            MonoInstancePool.getInstance<GuideLocalData>(true, null).saveData();
        }
        // For dungeon 399101 the next window depends on the level type: Arena opens the PVP
        // level-up window, any other type the plunder window; the result also goes to PVPRankData
        // when it exists.
        if (LevelData.curDungeonId == 399101)
        {
            if (LevelData.levelType == GlobalDef.LevelType.Arena)
            {
                UserData.instance.needShowWindow = GlobalDef.UIState.UI_PVP_LEVELUP;
            }
            else
            {
                UserData.instance.needShowWindow = GlobalDef.UIState.UI_PLUNDER;
            }
            if (PVPRankData._instance)
            {
                PVPRankData._instance.isWin = isWin;
            }
        }
    }

    public void WaitForSkill()
    {
        if (waitCDEvent != null) { waitCDEvent(); }
    }

    public void SkillFinished()
    {
        if (cdFinishEvent != null) { cdFinishEvent(); }
    }

    public virtual void BtnPause()
    {
        // Once the game has ended these buttons do nothing.
        if (isFinished) { return; }
        UIBattleManager.instance.BtnPause();
    }

    public virtual void BtnContinue()
    {
        if (isFinished) { return; }
        UIBattleManager.instance.BtnContinue();
    }

    protected virtual void OnApplicationPause()
    {
  
    }

    protected virtual void OnApplicationFocus()
    {

    }

}

/*
 * Assist-mode toggle for the local player. It is hidden in PVP, replaced by a tip below VIP level
 * 2, and otherwise switches the player's control state between user and AI. The choice persists in
 * PlayerPrefs under StrPlayerKey as 1 or 0. Start shows the saved state at once, InvokeStart
 * applies it to the player 1.5 s later, and OnClick flips it and saves it. OnStateChange keeps
 * curStat and the button visuals in step.
 */
using UnityEngine;

public class UIBtnAutoFight : MonoBehaviour
{
    const string StrAuto = "辅助\n模式";
    const string StrUser = "辅助\n模式";

    const string StrPlayerKey = "AutoFight";

    [SerializeField]
    GameObject goMain;

    [SerializeField]
    GameObject goTip;

    [SerializeField]
    UILabel labDesc;

    [SerializeField]
    GameObject efAuto;

    /// <summary>
    /// 按钮背景
    /// </summary>
    [SerializeField]
    UISprite sprBackGround;

    /// <summary>
    /// True when the tip is shown; OnClick then does nothing.
    /// </summary>
    bool isTip = false;


    //AI状态
    enStat curStat = enStat.STAT_CONTROL_USER;
    /// <summary>
    /// 初始化
    /// </summary>
    void Start()
    {
        if( LevelData.IsPVPMode )
        {
            SafeGameObject.SetActiveSafe( gameObject , false );
            return;
        }
        if( UserData.instance.vipLevel < 2 )
        {
            SafeGameObject.SetActiveSafe( goTip , true );
            SafeGameObject.SetActiveSafe( goMain , false );

            isTip = true;
            return;
        }

        isTip = false;
        SafeGameObject.SetActiveSafe( goMain , true );
        SafeGameObject.SetActiveSafe( goTip , false );

        // A missing key reads as 0, so assist mode starts off.
        bool isAuto = PlayerPrefs.GetInt( StrPlayerKey , 0 ) == 1;


        if( isAuto )
        {

            OnStateChange( enStat.STAT_CONTROL_AI );
        }
        else
        {
            OnStateChange( enStat.STAT_CONTROL_USER );
        }

        // Only the visuals change here; the player's control state and AutoFight are set when
        // InvokeStart runs.
        Invoke( "InvokeStart", 1.5f );
    }


    /// <summary>
    /// 实际调用函数
    /// </summary>
    void InvokeStart()
    {

        bool isAuto = PlayerPrefs.GetInt( StrPlayerKey , 0 ) == 1;

        if( isAuto )
        {
            OnStateChange( enStat.STAT_CONTROL_AI );
            //开启AI状态
            ObjectManager.myPlayer.m_stateMgr.SetCurControlState( enStat.STAT_CONTROL_AI );

            ObjectManager.myPlayer.AutoFight = true;
        }
        else
        {
            OnStateChange( enStat.STAT_CONTROL_USER );
            //取消AI状态
            ObjectManager.myPlayer.m_stateMgr.SetCurControlState( enStat.STAT_CONTROL_USER );

            ObjectManager.myPlayer.AutoFight = false;
        }

    }

    void OnClick()
    {
        if( isTip )
        {
            return;
        }

        // Each click flips between AI and user control, updating the player, the button and the
        // saved value together.
        if( curStat == enStat.STAT_CONTROL_AI )
        {
            //取消AI状态
            ObjectManager.myPlayer.m_stateMgr.SetCurControlState( enStat.STAT_CONTROL_USER );
            OnStateChange( enStat.STAT_CONTROL_USER );

            PlayerPrefs.SetInt( StrPlayerKey , 0 );

            ObjectManager.myPlayer.AutoFight = false;
        }
        else
        {
            //开启AI状态
            ObjectManager.myPlayer.m_stateMgr.SetCurControlState( enStat.STAT_CONTROL_AI );
            OnStateChange( enStat.STAT_CONTROL_AI );

            PlayerPrefs.SetInt( StrPlayerKey , 1 );

            ObjectManager.myPlayer.AutoFight = true;
        }
    }

    void OnStateChange( enStat state )
    {
        // curStat decides which way the next OnClick toggles.
        curStat = state;

        if( curStat == enStat.STAT_CONTROL_AI )
        {
            SetCurState( true );
        }
        else
        {

            SetCurState( false );
        }

    }

    /// <summary>
    /// 设置当前的状态
    /// </summary>
    /// <param name="isAuto"></param>
    void SetCurState( bool isAuto )
    {
        if( labDesc )
        {
            // The label gets the same localized text in both states; only the background and
            // effect differ.
            labDesc.text = TextDataManager.GetText( "BATTLE_UI_ASSIST_MODE" );
        }

        if( sprBackGround )
        {
            // Auto mode uses the sprite with the _1 suffix.
            sprBackGround.spriteName = isAuto ? "fight_pve_14_1" : "fight_pve_14";
        }

        if( efAuto )
        {
            SafeGameObject.SetActiveSafe( efAuto , isAuto );
        }
    }



    // Update is called once per frame
    void Update()
    {
    }
}

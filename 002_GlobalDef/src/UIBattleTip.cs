/*
 * Battle tip banner reachable through the static instance. Start registers one handler with
 * LevelFlowCtrl according to the level type, and each handler calls PopDesc with a text key when
 * its progress reaches the matching point. PopDesc localizes the key and plays the first tween;
 * PopDescByScale shows raw text with the second label and tween.
 */
using UnityEngine;

public class UIBattleTip : MonoBehaviour
{
    [SerializeField]
    UILabel labDesc;

    [SerializeField]
    UIPlayTween twnPlay;

    [SerializeField]
    UILabel labDesc2;

    [SerializeField]
    UIPlayTween twnPlay2;

    public UITipManager commonTip;

    /// <summary>
    /// 实例
    /// </summary>
    public static UIBattleTip instance = null;


    void Awake()
    {
        // Last Awake wins if more than one instance exists.
        instance = this;
    }

    void Start()
    {
        //推波次
        if( LevelData.levelType == GlobalDef.LevelType.Stage || LevelData.levelType == GlobalDef.LevelType.Normal ||
            ( LevelData.levelType == GlobalDef.LevelType.Defend ) )
        {
            // The handler gets current and max wave; the tip fires when they are equal.
            LevelFlowCtrl.instance.LoginEventStep( EventTipLast );
        }
        else if( LevelData.levelType == GlobalDef.LevelType.TimeLimit )
        {
            // Time-limit levels only get the last-wave tip when bossSum is negative.
            if( LevelFlowCtrl.instance.curConfig.bossSum < 0 )
            {
                LevelFlowCtrl.instance.LoginEventStep( EventTipLast );
            }
        }
        else if( LevelData.levelType == GlobalDef.LevelType.Escort )
        {
            LevelFlowCtrl.instance.LoginEventStage( EventTipLastByEscort );
        }
        else if( LevelData.levelType == GlobalDef.LevelType.Barrack )
        {
            LevelFlowCtrl.instance.LoginEventKillBarrack( EventKillBrrack );
        }
        else if( LevelData.levelType == GlobalDef.LevelType.Rescue )
        {
            LevelFlowCtrl.instance.LoginEventKillBarrack( EventRescue );
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void PopDesc( string desc )
    {
        if( labDesc )
        {
            labDesc.text = TextDataManager.GetText( desc );
        }

        if( twnPlay )
        {
            twnPlay.Play( true );
        }
    }

    public void PopDescByScale( string desc )
    {
        if( labDesc2 )
        {
            // Unlike PopDesc, the text is shown as given, without a TextDataManager lookup.
            labDesc2.text = desc;
        }

        if( twnPlay2 )
        {
            twnPlay2.Play( true );
        }
    }


    //------------------提示事件-----------
    void EventTipLast( int cur, int max )
    {
        if( max == cur )
        {
            PopDesc( "BATTLE_TIP_LAST_WAVE" );
        }
    }

    void EventTipLastByEscort( int cur, int max )
    {
        // Fires one stage before the end, e.g. cur 4 of max 5.
        if( cur == max - 1 )
        {
            PopDesc( "BATTLE_TIP_END_IN_SIGHT" );
        }
    }

    void EventKillBrrack( int cur, int max )
    {
        // Remaining barracks; only 3, 2 and 1 have a tip, so e.g. 4 left shows nothing.
        int desc = max - cur;
        if( desc == 3 )
        {
            PopDesc( "BATTLE_TIP_REMAIN_3_BARRACK" );
        }
        else if( desc == 2 )
        {
            PopDesc( "BATTLE_TIP_REMAIN_2_BARRACK" );
        }
        else if( desc == 1 )
        {
            PopDesc( "BATTLE_TIP_REMAIN_1_BARRACK" );
        }
    }

    void EventRescue( int cur, int max )
    {
        // Same scheme as EventKillBrrack, with hostage texts; Rescue levels register it through
        // the barrack kill event.
        int desc = max - cur;
        if( desc == 3 )
        {
            PopDesc( "BATTLE_TIP_REMAIN_3_HOSTAGE" );
        }
        else if( desc == 2 )
        {
            PopDesc( "BATTLE_TIP_REMAIN_2_HOSTAGE" );
        }
        else if( desc == 1 )
        {
            PopDesc( "BATTLE_TIP_REMAIN_1_HOSTAGE" );
        }
    }


    void KMDebug()
    {
        PopDesc( "--------------" );
    }

    void KMEditor()
    {
        PopDescByScale( "---------" );
    }
}

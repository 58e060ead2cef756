/*
 * Plays a floating status sprite for the local player. OnStateChange reacts to common-animation
 * states named blocked or evade, and the static PlayEnemyDead lets other code show the death
 * sprite through self.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIPlayerState : MonoBehaviour
{
    const string NameAvoid = "fight_pve_81";
    const string NameDodge = "fight_pve_80";
    const string NameDead = "fight_pve_82";
    [SerializeField]
    UISprite sprCommon;

    [SerializeField]
    UIPlayTween twnCommon;

    static UIPlayerState self;

    void Awake()
    {
        self = this;
    }

    void Start()
    {
        ObjectManager.myPlayer.eventOnState += OnStateChange;
    }

    void OnStateChange( enStat stat, Dictionary<string, object> dict )
    {
        if( stat == enStat.STAT_ACTION_COMMONANI )
        {
            if( sprCommon && twnCommon )
            {
                // The dict must hold a name entry; a missing key throws from the indexer.
                if( (string)dict["name"] == "blocked" )
                {
                    Play( NameAvoid );
                }
                else if( (string)dict["name"] == "evade" )
                {
                    Play( NameDodge );
                }
            }
        }
    }

    void Play( string strName )
    {
        sprCommon.spriteName = strName;
        // Resizes the sprite to its new image before the tween plays forward.
        sprCommon.MakePixelPerfect();
        twnCommon.Play( true );
    }


    // Update is called once per frame
    void Update()
    {

    }

    #region 公开

    /// <summary>
    /// 敌人死亡的效果
    /// </summary>
    public static void PlayEnemyDead()
    {
        if( self )
        {
            self.Play( NameDead );
        }
    }
    #endregion

    #region KM

    void KMDebug()
    {
        Dictionary<string, object> dict = new Dictionary<string , object>();

        // Int Random.Range excludes the max, so ram is 0 or 1.
        int ram = Random.Range( 0 , 2 );
        dict.Add( "name" , ram == 0 ? "blocked" : "evade" );

        OnStateChange( enStat.STAT_ACTION_COMMONANI , dict );
    }
    #endregion
}

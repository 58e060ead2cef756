/*
 * Combo and rage display. In non-PVP levels Init subscribes to ComboCtrl; RefreshHit writes the
 * combo count, and RefreshRage shows or hides the panel and fills a slider. The static self is set
 * in Awake.
 */
using UnityEngine;

//连击面板
public class UIHitEffectPanel : MonoBehaviour
{
    [SerializeField]
    UILabel labHit;

    [SerializeField]
    GameObject goRage;

    [SerializeField]
    GameObject goHit;

    [SerializeField]
    UISlider sldPercent;

    [SerializeField]
    GameObject goPnlParent;

    public static UIHitEffectPanel self;

    void Awake()
    {
        self = this;
    }

    // Use this for initialization
    void Start()
    {
        // HidePanel is passed for the second and third game-state callbacks, before the PVP check,
        // so it is registered in PVP levels too.
        GameCtrl.instance.ListenGameState( null, HidePanel, HidePanel);
        if( LevelData.IsPVPMode )
        {
            SafeGameObject.SetActiveSafe( gameObject , false );
        }
        else
        {
            Init();
        }
    }

    void Init()
    {
        //将状态转换给本模块
        ComboCtrl.instance.LoginEventRefreshCombo( RefreshHit );
        ComboCtrl.instance.LoginEventRefreshRage( RefreshRage );

        //------------安全性初始化-------
        HidePanel();
    }


    public void ShowPanel()
    {
        // Only toggles when the active state differs.
        if( goPnlParent && !goPnlParent.activeSelf )
        {
            SafeGameObject.SetActiveSafe( goPnlParent , true );
        }
    }

    public void HidePanel()
    {
        if( goPnlParent && goPnlParent.activeSelf )
        {
            SafeGameObject.SetActiveSafe( goPnlParent , false );
        }
    }

    /// <summary>
    /// 刷新连击
    /// </summary>
    /// <param name="cur"></param>
    /// <param name="max"></param>
    void RefreshHit( int cur, int max )
    {
        if( labHit )
        {
            labHit.text = cur.ToString();
        }
    }

    void RefreshRage( int cur, int max )
    {
        // A rage value of 0 hides the whole panel; anything else shows it.
        if( cur == 0 )
        {
            HidePanel();
        }
        else
        {
            ShowPanel();
        }

        // At or above max, the rage object replaces the hit label and hit object.
        bool isMax = cur >= max;
        if( labHit )
        {
            labHit.enabled = ( !isMax );
        }

        if( goRage )
        {
            SafeGameObject.SetActiveSafe( goRage.gameObject, isMax );
        }
        if( goHit )
        {
            SafeGameObject.SetActiveSafe( goHit.gameObject, ( !isMax ) );
        }
        if( sldPercent )
        {
            float percent = 0f;

            if( max != 0 )
            {
                // Fill fraction, e.g. cur 30 of max 120 gives 0.25; max 0 logs an error and leaves
                // the slider at 0.
                percent = ( cur * 1f ) / ( max );
            }
            else
            {
                Debug.LogError( " max is 0" , gameObject );
            }

            sldPercent.value = percent ;
        }
    }
}

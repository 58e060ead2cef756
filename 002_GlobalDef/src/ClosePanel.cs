/*
 * Button handler that closes a panel. On click it hides panel, pops the UIManager stack and
 * optionally rechecks UI state, then reactivates parentPanel, which Start hid.
 */
using UnityEngine;

public class ClosePanel : MonoBehaviour
{
    /// <summary>
    /// 关闭面板
    /// </summary>
    public UIPanel panel;

    /// <summary>
    /// 父面板
    /// </summary>
    public UIPanel parentPanel;

    /// <summary>
    /// When true, OnClick also asks UIManager to recheck UI state after the pop.
    /// </summary>
    public bool checkUIState;
    public bool popSelf = true;

    void Start()
    {
        if( parentPanel != null )
        {
            SafeGameObject.SetActiveSafe( parentPanel.gameObject , false );
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        if( panel != null )
        {
            SafeGameObject.SetActiveSafe( panel.gameObject, false );
        }

        // Cleared before popSelf and checkUIState run.
        UIEventTrigger.current = null;

        if( UIManager.instance )
        {
            if (popSelf)
            {
                UIManager.instance.popSelf();
            }

            if( checkUIState )
            {
                UIManager.instance.checkUIState();
            }
        }

        //开启父级面板
        if( parentPanel != null )
        {
            SafeGameObject.SetActiveSafe( parentPanel.gameObject , true );
        }
    }
}

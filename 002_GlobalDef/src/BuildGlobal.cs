/*
 * Building whose initialisation and visibility can be tied to level-flow progress. Each flag
 * subscribes a handler to LevelFlowCtrl.eventRefreshAction. The handler acts the first time the
 * reported index reaches its threshold, then unsubscribes itself, so each handler acts at most
 * once.
 */
using UnityEngine;

public class BuildGlobal : Build
{
    public bool enableActiveEvent = false;
    public bool disableActiveEvent = false;
    public bool disableInvincibleEvent = false;

    public int indexActive = 1;
    public int indexDeActive = 1;
    public int indexNotInvincible = 1;

    public override void Init()
    {
        // While waiting, the unit stays uninitialised and res stays on layer 14. InitUnit runs
        // later from EventInvincible.
        if (disableInvincibleEvent)
        {
            LevelFlowCtrl.instance.eventRefreshAction += EventInvincible;
			KMTools.SetLayer(res, 14);
        }
        else if(res)
            InitUnit();
        if (enableActiveEvent)
        {
            LevelFlowCtrl.instance.eventRefreshAction += EventEnable;
			// res stays hidden until EventEnable sees an index of at least indexActive.
			if(res){
				SafeGameObject.SetActiveSafe(res.gameObject, false);
			}
        }
        if (disableActiveEvent)
        {
            LevelFlowCtrl.instance.eventRefreshAction += EventDisable;
        }
    }
    protected void EventEnable(int index)
    {
        if (index >= indexActive)
        {
            LevelFlowCtrl.instance.eventRefreshAction -= EventEnable;
			if(res){
				SafeGameObject.SetActiveSafe(res.gameObject, true);
			}
        }
    }
    protected void EventInvincible(int index)
    {
        if (index >= indexNotInvincible)
        {
            LevelFlowCtrl.instance.eventRefreshAction -= EventInvincible;
            InitUnit();
        }
    }
    protected void EventDisable(int index)
    {
        if (index >= indexDeActive)
        {
            LevelFlowCtrl.instance.eventRefreshAction -= EventDisable;
			if(res){
				SafeGameObject.SetActiveSafe(res.gameObject, false);
			}
        }
    }
}

/*
 * Pickup placed in a level. Init spawns a child from a shared prefab, then can show or hide it as
 * LevelFlowCtrl reports progress, using the same one-shot subscribe-and-unsubscribe pattern as
 * BuildGlobal. The id passed to CreateRes does not affect which prefab is loaded.
 */
using UnityEngine;

public class Collection : MonoBehaviour
{
    public int id;
    public GameObject res;

    public bool enableActiveEvent = false;
    public bool disableActiveEvent = false;

    public int indexActive = 1;
    public int indexDeActive = 1;

    /// <summary>
    /// Shared by all Collection instances and loaded once. A failed load leaves it null, and the
    /// load is tried again on the next CreateRes.
    /// </summary>
    protected static GameObject prbRes=null;

    public virtual void Init()
    {
        CreateRes(id);

        if (enableActiveEvent)
        {
            LevelFlowCtrl.instance.eventRefreshAction += EventEnable;
			if(res){
				SafeGameObject.SetActiveSafe(res.gameObject, false);
			}
        }
        if (disableActiveEvent)
        {
            LevelFlowCtrl.instance.eventRefreshAction += EventDisable;
        }
    }

    protected void CreateRes(int id)
    {
		if(prbRes == null){
		prbRes = Resources.Load("Prefab/Collection/RandomItem") as GameObject;
		}
        if (prbRes != null)
        {
            res = KMTools.AddGameObj(this.gameObject, prbRes, false, false);
        }
    }
    /// <summary>
    /// Runs on each refresh until index reaches indexActive, then unsubscribes, so this handler
    /// shows res at most once.
    /// </summary>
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

/*
 * Runs a waypoint's activation once: an optional dialog comes first, then pre-placed enemies are
 * registered and configured enemies are spawned one by one at 0.1-second intervals. The enclosing
 * level-way controller is notified last.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelWayPoint : MonoBehaviour
{
    /// <summary>
    /// 触发途径时是否要做对话.
    /// </summary>
    public bool isTriggerDialog = false;

    /// <summary>
    /// 对话ID.
    /// </summary>
    public int dialogId = 0;

    //是否已经初始化
    private bool isInit = false;

    //创建敌人参数列表
    public List<CreateEnemyParams> createEnemyParams = new List<CreateEnemyParams> ();

    //现有敌人列表
    public List<Enemy> existingEnemies = new List<Enemy> ();

    //创建Boss参数
    public List<CreateEnemyParamsByBoss> createBossParams = new List<CreateEnemyParamsByBoss> ();

    /// <summary>
    /// 初始化.
    /// </summary>
    public void Init ()
    {
        // The flag makes repeated Init calls do nothing, so the dialog and spawning happen only
        // once.
        if (!isInit) {
            isInit = true;
            StartDialog ();
        } 
    }

    /// <summary>
    /// 开启对话.
    /// </summary>
    private void StartDialog ()
    {
        if (isTriggerDialog) {
            // InitEnemies is handed to the dialog manager as the callback, rather than being
            // called here.
            DialogManager.instance.Init (dialogId, InitEnemies, false);
        } else {
            InitEnemies (); 
        }
    }

    /// <summary>
    /// 初始化敌人.
    /// </summary>
    private void InitEnemies ()
    {
        StartCoroutine (SCInitEnemies ());
    }

    IEnumerator SCInitEnemies ()
    {
        yield return new WaitForSeconds (0.1f);

        if (existingEnemies.Count > 0) {
            foreach (Enemy e in existingEnemies) {
                // The wait comes before each add, so three existing enemies finish after 0.1 + 3 ×
                // 0.1 = 0.4 seconds.
                yield return new WaitForSeconds (0.1f);
                EnemyCtrl.instance.AddEnemyDontStatistics (e);
            }
        }

        if (createEnemyParams.Count > 0) {
            foreach (CreateEnemyParams cp in createEnemyParams) {
                LevelFlowCtrl.instance.executor.AddEnemiesByWayPoint (cp);
                yield return new WaitForSeconds (0.1f);
            }
        }

        // The controller is notified only after every add and spawn step has run.
        LevelWayCtrl ctrl = KMTools.FindInParents<LevelWayCtrl> (this.gameObject);
        ctrl.TriggerPoint (this);
    }

}

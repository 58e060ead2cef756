/*
 * Scene-wide registry of the EnemyDoor units of buildings, kept in one list per team.
 * Build.InitUnit adds a building and Build.DeadEvent removes it. Other code reads the lists
 * through the getters.
 */
using UnityEngine;
using System.Collections.Generic;

public class BuildCtrl:MonoBehaviour
{
    static BuildCtrl mInstance = null;
    /// <summary>
    /// Lazy singleton: finds an existing BuildCtrl in the scene, or creates a GameObject with one
    /// if none is found.
    /// </summary>
    public static BuildCtrl instance
    {
        get
        {
            if (mInstance == null)
            {
                mInstance = FindObjectOfType(typeof(BuildCtrl)) as BuildCtrl;
                if (mInstance == null)
                {
                    GameObject go = new GameObject("BuildCtrl");
                    mInstance = go.AddComponent<BuildCtrl>();
                }
            }

            return mInstance;
        }
    }

    List<EnemyDoor> playerBuildings = new List<EnemyDoor>();
    List<EnemyDoor> enemyBuildings = new List<EnemyDoor>();

    /// <summary>
    /// Buildings whose unit is not an EnemyDoor are refused. The Enemy team goes to enemyBuildings
    /// and any other team to playerBuildings. A door already present is logged and not added again,
    /// so each list holds each door at most once.
    /// </summary>
    public void AddBuild(Build target)
    {
        EnemyDoor door = target.GetEnemyDoor();
        if (door == null)
        {
            Debug.LogError(" enemy door is null", target);
            return;
        }
        if(target.team == Build.Team.Enemy)
        {
            if (!enemyBuildings.Contains(door))
            {
                enemyBuildings.Add(door);
            }
            else
            {
                Debug.LogError(" enemy door is existing", target);
            }
        }
        else
        {
            if (!playerBuildings.Contains(door))
            {
                playerBuildings.Add(door);
            }
            else
            {
                Debug.LogError(" enemy door is existing", target);
            }
        }
    }
    /// <summary>
    /// Mirror of AddBuild. Removing a door that is not listed only logs an error.
    /// </summary>
    public void RemoveBuild(Build target)
    {
        EnemyDoor door = target.GetEnemyDoor();
        if (door == null)
        {
            Debug.LogError(" enemy door is null", target);
            return;
        }
        if (target.team == Build.Team.Enemy)
        {
            if (enemyBuildings.Contains(door))
            {
                enemyBuildings.Remove(door);
            }
            else
            {
                Debug.LogError(" enemy door is not existing", target);
            }
        }
        else
        {
            if (playerBuildings.Contains(door))
            {
                playerBuildings.Remove(door);
            }
            else
            {
                Debug.LogError(" enemy door is not existing", target);
            }
        }
    }

    /// <summary>
    /// Return the live lists, so changes made by callers change the registry.
    /// </summary>
    public List<EnemyDoor> GetPlayerBuild(){return playerBuildings;}
    public List<EnemyDoor> GetEnemyBuild() { return enemyBuildings; }
}

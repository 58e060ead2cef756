/*
 * Base for level structures: a MonoBehaviour whose child res object carries the Character that
 * takes damage and dies. CreateRes, CreateCol and CreateTrigger build the child objects. A
 * subclass's Init calls InitUnit, which initialises the Character with templateID, hooks its death
 * and assigns layers. For EnemyDoor units, InitUnit also registers with BuildCtrl and enables the
 * collider. DeadEvent reverses the registration and disables the collider.
 */
using UnityEngine;

public abstract class Build : MonoBehaviour
{
    public int templateID;
    public GameObject res;
    public BuildTrigger trigger;
    public bool hasAtkTip = false;
    public Team team = Team.Enemy;
    /// <summary>
    /// Filled in by the unit getter from res on first use.
    /// </summary>
    protected Character mUnit;
    [SerializeField]
    protected Collider col;
    bool isSetLayer = false;

    public enum Team
    {
        Player,
        Enemy,
    }

    protected Character unit
    {
        get
        {
            if (mUnit == null)
            {
                mUnit = res.GetComponent<Character>();
            }
            return mUnit;
        }
    }
    protected EnemyDoor enemyDoor
    {
        get
        {
            if (unit is EnemyDoor)
            {
                return unit as EnemyDoor;
            }
            return null;
        }
    }

    /// <summary>
    /// Until InitUnit runs, res sits on layer 14 and the collider is off, so the collider plays no
    /// part before initialisation.
    /// </summary>
    void Awake()
    {
        if(!isSetLayer && res){
        KMTools.SetLayer(res, 14);
		}
		if(col){col.enabled = false;}
    }

    public abstract void Init();
    protected virtual void InitUnit()
    {
        if (res != null)
        {
            unit.Init(new object[] { templateID});
            // A subclass may have subscribed DeadEvent already; it stays subscribed once.
            unit.eventDead -= DeadEvent;
            unit.eventDead += DeadEvent;
            SetLayer();
            if (enemyDoor)
            {
                AddCanATKTip();
                BuildCtrl.instance.AddBuild(this);
            }
			if(col){col.enabled = true;}
        }
        else
        {
            // Without res the building is handled as already dead and is never registered.
            DeadEvent(null);
            Debuger.Log("-----------res is null", this.gameObject);
        }
    }
    public virtual bool TriggerEvent()
    {
        return true;
    }
    protected virtual void DeadEvent(Character target)
    {
        if (enemyDoor)
        {
            RemoveCanATKTip();
            BuildCtrl.instance.RemoveBuild(this);
        }
		if(col){
			col.enabled = false;
			Debug.Log("Set false");
		}
    }

    /// <summary>
    /// Adding BuildTrigger also adds a BoxCollider because of its RequireComponent attribute. The
    /// trigger and this building are linked both ways.
    /// </summary>
    public virtual GameObject CreateTrigger()
    {
        GameObject itemTrigger = KMTools.AddGameObj(this.gameObject);
        BuildTrigger itemTri = itemTrigger.AddComponent<BuildTrigger>();
        this.trigger = itemTri;
        itemTri.target = this;
        itemTrigger.name = "Trigger";
        return itemTrigger;
    }
    /// <summary>
    /// Replaces any existing res. The prefab name comes from MonsterItem data for templateID and is
    /// loaded through GetResPath. A failed load is only logged.
    /// </summary>
    public virtual GameObject CreateRes()
    {
        if (res)
        {
            DestroyImmediate(res);
        }
        string resname = MonsterItem.GetData(templateID).resname;
        GameObject prbRes = Resources.Load(GetResPath(resname)) as GameObject;
        if (prbRes)
        {
            res = KMTools.AddGameObj(this.gameObject, prbRes, false, false);
            res.name = "Res";
        }
        else
        {
            Debuger.Log("----------- res is null....."+"res name: "+resname);
        }

        return res;
    }
    /// <summary>
    /// Builds res first if needed, then reuses or creates a child collider on layer 14 posed like
    /// res. Size and center are copied from the BoxCollider on res, so res must have one, and an
    /// existing col is expected to be a BoxCollider.
    /// </summary>
    public virtual GameObject CreateCol()
    {
        if(res == null){        
            CreateRes();
        }
        GameObject colObj = null;
        BoxCollider boxC = null;
        if (col == null)
        {
            colObj = KMTools.AddGameObj(this.gameObject);
            colObj.name = "Collider";
            colObj.transform.position = res.transform.position;
            colObj.transform.rotation = res.transform.rotation;
            boxC = colObj.AddComponent<BoxCollider>();
            col = boxC;
        }
        else
        {
            colObj = col.gameObject;
            boxC = col as BoxCollider;
        }
        colObj.layer = 14;
        BoxCollider bc = res.GetComponent<BoxCollider>();
        boxC.size = bc.size;
        boxC.center = bc.center;
        return colObj;
    }
    protected virtual void AddCanATKTip()
    {
        if (hasAtkTip && enemyDoor)
        {
            this.enemyDoor.AddCanATKTip();
        }
    }
    protected virtual void RemoveCanATKTip()
    {
        if (hasAtkTip && enemyDoor)
        {
            this.enemyDoor.RemoveCanATKTip();
        }
    }

    /// <summary>
    /// Team picks the layer for res and the unit's bEnemy flag: Enemy uses layer 8 and Player uses
    /// 15. The trigger always goes to layer 31. isSetLayer stops Awake from putting res back on
    /// layer 14.
    /// </summary>
    protected virtual void SetLayer()
    {
		isSetLayer = true;
        switch (team)
        {
            case Team.Enemy:
                KMTools.SetLayer(res, 8);
                unit.bEnemy = true;
                break;
            case Team.Player:
                KMTools.SetLayer(res, 15);
                unit.bEnemy = false;
                break;
        }
        if (trigger)
        {
            KMTools.SetLayer(trigger.gameObject, 31);
        }
    }
    public void OnDead()
    {
        unit.OnDead();
    }

    /// <summary>
    /// Subclasses can override this to load prefabs from another Resources folder.
    /// </summary>
    protected virtual string GetResPath(string resName)
    {
        return "Prefab/Build/"+resName;
    }

    public EnemyDoor GetEnemyDoor()
    {
        return enemyDoor;
    }
}

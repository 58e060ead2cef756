/*
 * Runs the 3D dungeon map from Icon_Stage components already placed under m_root, indexed by their
 * numeric names. Start registers this object as the data manager's uiMng, and Awake stores it in
 * the static instance that MoveCamera uses. Whenever DungeonDataManager.isDirty is set, Update
 * refreshes every stage, picks lastDungeon, moves the camera to it, and places or hides the
 * current-dungeon effects. ShowMap and HideMap switch the map cover, the first-pass award parent
 * and UIDungeonManager together.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIDungeonMap3D : MonoBehaviour {
	public Transform m_root;
	public UIDungeonInfo m_uiDungeonInfo;
	public CamScroll	mapCamera;
	public Transform	curDungeonBackEf;
	public Transform	curDungeonFrontEf;
	public Transform	curDungeonTxt;
	public Transform	prfbFirstPassAward;
    public Transform prfbSpecialBase;
	[SerializeField]
	private UIDungeonManager uiDungeonMng;
	/// <summary>
	/// The stage that the camera and current-dungeon effects focus on. It is chosen in
	/// CreateDungeons and can stay null.
	/// </summary>
	Icon_Stage		lastDungeon;
	Vector3			txtOff = new Vector3(0, 0, -1.56f);
	Vector3			txtScale = new Vector3(1.3f, 1.4f, 1);

	DungeonDataManager m_dataMng;
	List<Icon_Stage> stageLst = new List<Icon_Stage>();
	Dictionary<int, Icon_Stage> m_dict = new Dictionary<int, Icon_Stage>();

	/// <summary>
	/// Effects are hidden by moving them to this far-off position instead of deactivating them.
	/// </summary>
	Vector3			lastEffectHidePos = new Vector3(0, 100000, 0);

	public static UIDungeonMap3D	instance;
	void Awake()
	{
		instance = this;
	}

	/// <summary>
	/// InitAllDungeons runs only once, before CreateDungeons sets this flag, so each stage is
	/// raised by 0.1 exactly once.
	/// </summary>
	bool	bPosReset = false;
	void Start () {
		m_dataMng = DungeonDataManager.instance;
		m_dataMng.uiMng = this;
	}

	bool bInitAllDungeons = false;
	/// <summary>
	/// Indexes the stages on the first call only. Two children with the same name make m_dict.Add
	/// throw.
	/// </summary>
	void InitAllDungeons()
	{
		if(!bInitAllDungeons)
		{
			bInitAllDungeons = true;
			Vector3 pos = Vector3.zero;
			foreach( Transform t in m_root )
			{
				if(!bPosReset)
				{
					pos = t.position;
					pos.y += 0.1f;
					t.position = pos;
				}

				int id = int.Parse( t.name );
				Icon_Stage item = t.GetComponent<Icon_Stage>();
                item.prfbFirstPassAward = prfbFirstPassAward;
				item.mapCamera = mapCamera.myCamera;
				item.uiInfo = m_uiDungeonInfo;

				m_dict.Add( id, item );
			}
		}
	}
	// Update is called once per frame
	void Update () {
		// The flag is cleared before rebuilding, so the next change raises it again.
		if( m_dataMng.isDirty )
		{
			m_dataMng.isDirty = false;
			CreateDungeons();
			ShowLast();
			// The effects mark the focus stage only while it is unpassed; a passed or null stage
			// hides them.
			if( null != lastDungeon && !lastDungeon.myData.IsPassed() )
				ShowLastEffect();
			else
			{
				HideLastEffect();
			}
		}
	}
	
	void OnEnable()
	{
		// Before the first rebuild lastDungeon is null, so enabling does not move the camera.
		ShowLast();
	}

	public void ShowMap()
	{
        SafeGameObject.SetActiveSafe(mapCamera.uiMapCover.gameObject, true);
        SafeGameObject.SetActiveSafe(prfbFirstPassAward.parent.gameObject, true);
		if(null != uiDungeonMng )
			uiDungeonMng.Show();
	}
	public void HideMap()
	{
        SafeGameObject.SetActiveSafe(mapCamera.uiMapCover.gameObject, false);
        SafeGameObject.SetActiveSafe(prfbFirstPassAward.parent.gameObject, false);
		if(null != uiDungeonMng )
			uiDungeonMng.Hide();
	}

	/// <summary>
	/// Projects the stage's world position through the map camera into screen coordinates.
	/// </summary>
	public Vector3 GetDungeonPosInUI(int _id)
	{
		Transform t = GetDungeonTransform( _id );
		return mapCamera.camera.WorldToScreenPoint( t.position );
	}

	private Transform	GetDungeonTransform(int _id)
	{
		// Searches only m_root's children, using the ID's decimal string as the name.
		Transform t = m_root.FindChild( _id.ToString() );
		return t;
	}

	public void OnClickDungeon(int _id)
	{
		Transform t = GetDungeonTransform( _id );
		t.GetComponent<Icon_Stage>().IconDown();
	}

	/// <summary>
	/// lastDungeon is set by the normal stage matching lastDungeonID, and by the unlocked, unpassed
	/// special stage with the lowest positive templateID. If neither exists, the fallback is the
	/// unlocked special stage with the highest templateID. Example: specials 5 (passed), 7 and 9
	/// (unpassed) give 7; if all three are passed, 9.
	/// </summary>
	void CreateDungeons()
	{
		stageLst.Clear();
		InitAllDungeons();

		int lastID = (int)m_dataMng.lastDungeonID;
        int firstPassFirstID = m_dataMng.GetNearestFirstAwardDungeon();

        bool isNormal = DungeonDataManager.instance.diffType == GlobalDef.DungeonDiffType.NORAML;
		DungeonData lastDungeonData = null;
		lastDungeon = null;

		DungeonData lastSpecDungeonData = null;
		Icon_Stage lastSpecStage = null;

		foreach( KeyValuePair<int, Icon_Stage> kv in m_dict )
		{
			int myID = kv.Key;
			Icon_Stage stage = kv.Value;

            // Each stage is refreshed, and only the one matching GetNearestFirstAwardDungeon is
            // flagged.
            stage.SetData(myID, (firstPassFirstID == myID));

			if( stage.myData.difficulty_type == (int)GlobalDef.DungeonDiffType.NORAML)
			{
				if( myID == lastID )
				{
					lastDungeon = stage;
				}
			}
			else if( stage.myData.difficulty_type == (int)GlobalDef.DungeonDiffType.SPECIAL && stage.myData.templateID > 0 )
			{
				if( (bool)stage.myData.unlock )
				{
					if( !stage.myData.IsPassed() )
					{
						if( null == lastDungeonData || (stage.myData.templateID < lastDungeonData.templateID))
						{
							lastDungeonData = stage.myData;
							lastDungeon = stage;
						}
					}
					if( null == lastSpecDungeonData || ( stage.myData.templateID > lastSpecDungeonData.templateID ))
					{
						lastSpecDungeonData = stage.myData;
						lastSpecStage = stage;
					}
				}
			}
            stageLst.Add(stage);
            // First-pass awards are displayed only in normal mode.
            stage.SetEnableShowFirstPassAward(isNormal);
		}
		if( null == lastDungeon )
		{
			lastDungeon = lastSpecStage;
		}

		bPosReset = true;
	}

	void HideLastEffect()
	{
		if (null != curDungeonFrontEf)
		{
	    	curDungeonFrontEf.transform.localPosition = lastEffectHidePos;
		}
		if (null != curDungeonBackEf)
		{
	    	curDungeonBackEf.transform.localPosition = lastEffectHidePos;
		}
		if (null != curDungeonTxt)
		{
			curDungeonTxt.transform.localPosition = lastEffectHidePos;
		}
	}

	public void ShowLast()
	{
		if(null != lastDungeon)
			mapCamera.MoveTarget(lastDungeon.transform, false);
	}

	public static void MoveCamera(Transform t)
	{
		if(null != instance )
			instance.mapCamera.MoveTarget(t, false);
	}

	/// <summary>
	/// Puts the front effect 0.125 below the stage and the back effect 0.025 above that, each
	/// keeping its own z. For a stage at y 2.0, the front sits at 1.875 and the back at 1.9. The
	/// text mesh sits at the back position plus txtOff.
	/// </summary>
	void ShowLastEffect()
	{
		if(null != lastDungeon )
		{
			float z = curDungeonFrontEf.localPosition.z;
			Vector3 pos = lastDungeon.transform.localPosition;
			pos.y -= 0.125f;
			pos.z = z;
			curDungeonFrontEf.localPosition = pos;
			
			z = curDungeonBackEf.localPosition.z;
			pos.z = z;
			pos.y += 0.025f;
			curDungeonBackEf.localPosition = pos;

			if( null != curDungeonTxt )
			{
				int id = lastDungeon.myData.templateID;
				DungeonData d = DungeonDataManager.GetStaticData(id);
				string n = GlobalFunc.GetDungeonTextMaterialByType( d.myType, (bool)d.unlock );
				// Text is hidden for special dungeons, or when no material name exists for the
				// type and unlock state.
				if( string.IsNullOrEmpty(n) || d.difficulty_type == (int)GlobalDef.DungeonDiffType.SPECIAL)
				{
					curDungeonTxt.localPosition = lastEffectHidePos;
				}
				else
				{
					Material mat = PrefabManager.Instance().GetMaterial( "Materials", n );

					MeshRenderer mr = curDungeonTxt.GetComponent<MeshRenderer>();
					// Replaces the renderer's whole materials array with the one looked-up
					// material.
					List<Material> matLst = new List<Material>();
					matLst.Add( mat );
					mr.materials = matLst.ToArray();
					curDungeonTxt.localPosition = pos + txtOff;
					curDungeonTxt.localScale = txtScale;
                }
			}
		}
	}

    /// <summary>
    /// Covers only the stages collected by the last CreateDungeons, so it does nothing before the
    /// first rebuild.
    /// </summary>
    public void UpdateAllStage()
    {
        for (int i = 0; i < stageLst.Count; ++i)
        {
            stageLst[i].UpdateFirstPassAward();
        }
    }
}

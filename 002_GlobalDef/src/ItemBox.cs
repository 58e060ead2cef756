/*
 * Dropped pickup drawn as a single quad whose UVs select one cell of a 4x4 atlas, chosen by the
 * Set methods. Each Set call fills in type, id and count, then InitDrop resets the drop state and
 * returns a random direction biased by preDir. Update first runs the fall arc and enables the
 * trigger only on landing. Food blinks after SHINNING_TIME and vanishes after DISAPPEAR_TIME,
 * while auto-get items start flying after AUTO_GET_TIME and are granted on the next frame.
 * Registration with DropItemManager follows OnEnable and OnDisable while in game.
 */
using UnityEngine;

public class ItemBox : MonoBehaviour{
    MyPlayer m_char;
	GameObject m_gameObject;
	Transform m_transform;
	Renderer m_renderer;
	Mesh m_mesh;
	float distime = 0f;
	//3m下落效果
	float maxy = 1.4f;
	//2m位移
	float maxx = 1.4f;

	bool m_bDisappear = false;
	bool m_bAutoGet = false;

	float DISAPPEAR_TIME = 20f;
	float SHINNING_TIME = 14f;
	//元石、钻石的自动拾取时间
	float AUTO_GET_TIME = 5f;
	
	bool drop = false;
    bool m_flying = false;
    bool bCanPick;
	Vector3 m_dir = Vector3.zero;
	Vector3 tragetPos = new Vector3(300f, 300f);
	public Transform myTransform
	{
		get
		{
			return m_transform;
		}
	}

    int m_type;
	int m_id;
	int m_num;
	public int myType
	{
		get{
			return this.m_type;
		}
	}
	public bool IsFood()
	{
		return m_type==0;
	}
	void Awake()
	{
		this.m_gameObject = this.gameObject;
		this.m_transform = this.transform;
		this.m_renderer = this.renderer;
		// Queue 4003 is set on the shared material, so every renderer using that material is
		// affected.
		m_renderer.sharedMaterial.renderQueue = 4003;
		
		CreateMesh();
		// The trigger stays off until droping detects the landing.
		this.collider.enabled = false;
		m_dir = Vector3.zero;
	}

    void OnEnable()
    {
        if (LevelData.isInGame && DropItemManager.instance != null)
        {
            DropItemManager.instance.Add2Dict(this);
        }
    }

    void OnDisable()
    {
        if (LevelData.isInGame && DropItemManager.instance != null)
        {
            DropItemManager.instance.RemoveFromDict(this);
        }
    }
	
	void CreateMesh()
	{
		this.m_mesh = new Mesh();
		this.GetComponent<MeshFilter>().mesh = m_mesh;
		// Corners of a quad 0.07 wide: the top edge is raised 0.05 and pushed 0.05 forward, and
		// the bottom edge sits at the origin. The two triangles share the edge between vertices 1
		// and 2.
		this.m_mesh.vertices = new Vector3[]{new Vector3(-0.035f,0.05f,0.05f),new Vector3(0.035f,0.05f,0.05f),Vector3.right*-0.035f,Vector3.right*0.035f};
		this.m_mesh.uv = new Vector2[]{Vector2.up,Vector2.one,Vector2.zero,Vector2.right};
		this.m_mesh.triangles = new int[]{0,1,2,2,1,3};
		this.m_mesh.RecalculateNormals();
	}
	void Start () 
	{
		AddParticle();
	}
	void OnTriggerEnter(Collider other) 
	{
        // Any trigger on layer 15 grants the item.
        if (other.gameObject.layer == 15)
		{
			//玩家获取物品
			PlayerGetItem();
		}
	}
	public void Show()
	{
		SafeGameObject.SetActiveSafe(this.m_gameObject, true);
		this.collider.enabled = false;
        this.bCanPick = false;
	}
	public void Disappear()
	{
		SafeGameObject.SetActiveSafe(m_gameObject, false);
		this.distime = 0f;
		this.drop = false;
		this.m_flying = false;
		this.collider.enabled = false;
		this.m_renderer.enabled = true;
        PrefabManager.Instance().Despawn(m_transform);

    }
	public Vector3 SetGold(int _id, int _num, Vector3 preDir)
	{
		m_id = _id;
		m_type = (int)GlobalDef.enItemType.COIN;
		m_num = _num;
		int x = 0;
		int y = 0;
		// Cell x 0, y 0 gives padding (0, 0.75), the top-left quarter of the atlas; the four UVs
		// then span 0.25 on each axis from there.
		Vector2 padding = new Vector2(x * 0.25f, 0.75f - y * 0.25f);
		float size = 0.25f;
		this.m_mesh.uv = new Vector2[]{padding+Vector2.up*size,padding+Vector2.one*size,padding,padding+Vector2.right*size};
		m_bDisappear = false;
		return InitDrop(preDir);
	}
	public Vector3 SetDiamond(int _id, int _num, Vector3 preDir)
	{
		m_id = _id;
		m_type = (int)GlobalDef.enItemType.DIAMOND;
		m_num = _num;
		int x = 0;
		int y = 1;
		// Row y 1 moves the cell down to v 0.5.
		Vector2 padding = new Vector2(x * 0.25f, 0.75f - y * 0.25f);
		float size = 0.25f;
		this.m_mesh.uv = new Vector2[]{padding+Vector2.up*size,padding+Vector2.one*size,padding,padding+Vector2.right*size};
		
		m_bDisappear = false;
		return InitDrop(preDir);
	}

	public Vector3 SetFood(Vector3 preDir)
	{
		m_id = 0;
		m_type = (int)GlobalDef.enItemType.DRINK;
		m_num = 1;
		int x = 2;
		int y = 0;
		Vector2 padding = new Vector2(x * 0.25f, 0.75f - y * 0.25f);
		float size = 0.25f;
		this.m_mesh.uv = new Vector2[]{padding+Vector2.up*size,padding+Vector2.one*size,padding,padding+Vector2.right*size};
		// Only food is given a timeout, so only food blinks and vanishes.
		m_bDisappear = true;
		return InitDrop(preDir);
	}

	public Vector3 SetSp(Vector3 preDir)
	{
		m_id = 0;
		m_type = (int)GlobalDef.enItemType.SP;
		m_num = 1;
		int x = 3;
		int y = 0;
		Vector2 padding = new Vector2(x * 0.25f, 0.75f - y * 0.25f);
		float size = 0.25f;
		this.m_mesh.uv = new Vector2[]{padding+Vector2.up*size,padding+Vector2.one*size,padding,padding+Vector2.right*size};
		m_bDisappear = false;
		return InitDrop(preDir);
	}

	public Vector3 SetBox(int _type, int _id, Vector3 preDir)
	{
		m_id = _id;
		m_type = _type;
		m_num = 1;
		int x = 1;
		int y = 0;
		Vector2 padding = new Vector2(x * 0.25f, 0.75f - y * 0.25f);
		float size = 0.25f;
		this.m_mesh.uv = new Vector2[]{padding+Vector2.up*size,padding+Vector2.one*size,padding,padding+Vector2.right*size};
		m_bDisappear = false;
		return InitDrop(preDir);
	}
	
	Vector3 InitDrop(Vector3 preDir)
	{
		maxy = 1.4f;
		maxx = 1.4f;
		distime = 0f;
		drop = false;
		m_flying = false;
		// Auto pickup applies to anything without a timeout that is neither DRINK nor SP.
		m_bAutoGet = !m_bDisappear && (m_type != (int)GlobalDef.enItemType.DRINK &&  m_type != (int)GlobalDef.enItemType.SP);
		
		this.collider.enabled = false;
		
		// Random xz jitter in [-1, 1] is added to preDir before normalizing, so a zero preDir
		// gives a purely random heading.
		float rx = Random.Range(-1.0f,1.0f);
		float rz = Random.Range(-1.0f,1.0f);
		m_dir.Set(rx, 0f,rz);
		
		m_dir += preDir;
		m_dir.Normalize();
		
		return m_dir;
	}
	public void flying()
	{
		Fly2Hero();
		// The item is granted straight after the flying effect spawns; the effect then travels on
		// its own.
		PlayerGetItem();
	}
    

    /// <summary>
    /// 播放元石、钻石飞到头像上
    /// </summary>
	void Fly2UIHead()
	{
		// Converts the world position to screen space for the UI pickup effect.
		Vector3 pos = Camera.main.WorldToScreenPoint(this.myTransform.position);
        UIBattleManager.instance.ShowAutoPickItemEffect(pos);
	}

	/// <summary>
	/// 播放飞到
	/// </summary>
	void Fly2Hero()
	{
        Transform ef = PrefabManager.Instance().Spawn("ef_UI_choukamagiclizi2", m_transform.position, Quaternion.identity);
        Fly2Hero f2h = ef.GetComponent<Fly2Hero>();
        if (f2h == null)
        {
            f2h = ef.gameObject.AddComponent<Fly2Hero>();
        }

		// Assumes the spawned prefab has an Ef_base component.
		Ef_base ef_baseTemp = ef.GetComponent<Ef_base>();
		ef_baseTemp.m_endDelay = -1;
    }

	void Update () 
	{
		droping();

		if(m_bDisappear || m_bAutoGet)
		{
			// distime only advances for items that time out or auto-get; Disappear and InitDrop
			// reset it.
			distime += Time.deltaTime;
			if(m_bDisappear)
			{
				if(distime > DISAPPEAR_TIME)
				{
					Disappear();
				}
				else if(distime > SHINNING_TIME)
				{
					shinning();
				}
			}
			if(m_bAutoGet)
			{
				if(m_flying)
				{
					flying();
				}
				else if(distime > AUTO_GET_TIME)
				{
					m_flying = true;
				}
			}
		}
	}
	
	void shinning()
	{
		// Blinks with a 0.4 s period, since distime*10 mod 4 exceeds 2 for half of each cycle:
		// visible at 14.25 (142.5 mod 4 = 2.5), hidden at 14.45 (144.5 mod 4 = 0.5).
		if(distime*10 %4 > 2)
		{
			this.m_renderer.enabled = true;
		}
		else
		{
			this.m_renderer.enabled = false;
		}
	}
	
	void droping()
	{
		if(!drop)
		{
			if(myTransform.position.y >= 0.05f)
			{
				// Vertical speed starts at 1.4 and falls by 4.5 per second, so the item rises for
				// about 0.31 s before descending; horizontal speed grows slowly and is scaled by
				// 0.2.
				maxy -= 4.5f*Time.deltaTime;
				maxx += 0.15f*Time.deltaTime;
				m_transform.position += Vector3.up*maxy*Time.deltaTime;
				m_transform.position += m_dir*maxx*Time.deltaTime*0.2f;
			}
			else
			{
				drop = true;
				this.collider.enabled = true;
				// On landing, y is snapped to zero and the trigger is enabled so the item can be
				// picked up.
				m_transform.position = Vector3.right*m_transform.position.x + Vector3.forward*m_transform.position.z;
			}
		}
	}
	
	void PlayerGetItem()
	{
		// Without a player the item is neither granted nor despawned.
		if (ObjectManager.myPlayer != null) {
			ObjectManager.myPlayer.GetDropItem(m_type, m_id, m_num);
			Disappear();
		}

	}

	void AddParticle()
	{
		Transform ef = PrefabManager.Instance().Spawn("ef_other_droplizi_01", m_transform.position, m_transform.rotation);
		if (ef)
		{
			GameObject go = ef.gameObject;
			Ef_base ef_base = go.GetComponent<Ef_base>();
			if (ef_base != null) {
				// Links the drop particle to this item through m_user.
				ef_base.m_user = this.m_transform;
			}
			SafeGameObject.SetActiveSafe(go, true);
		}
	}
}

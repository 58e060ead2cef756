/*
 * Builds and refreshes one stage marker on a dungeon map. SetData picks the collider offset, then
 * SetIcon, SetBase and SetMask create the icon, base and mask children on first use and choose
 * their layout and textures from static dungeon data, with separate rules when the manager's
 * difficulty is SPECIAL. Stars come from two pools of reusable objects that are hidden and
 * reactivated rather than destroyed. Outside SPECIAL difficulty, SetData also arms a zero timer.
 * Once SetEnableShowFirstPassAward(true) has been called, Update then shows a first-pass award
 * popup, placed by projecting a point below the marker from mapCamera into curUICamera.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;

public class Icon_Stage : MonoBehaviour {
	/// <summary>
	/// Panel that IconDown fills with m_templateID and opens; IconDown does nothing while it is
	/// unset.
	/// </summary>
	public UIDungeonInfo uiInfo{ get; set;}

	/// <summary>
	/// Sphere collider centres for normal and boss stages. SetData switches between them by the
	/// stage's boss_id, and Awake starts from the normal one.
	/// </summary>
	private Vector3 NORMAL_COLLIDER_CENTER = new Vector3(0, -0.05f, 0);
	private Vector3 BOSS_COLLIDER_CENTER = new Vector3(0, 0.1f, 0);
	/// <summary>
	/// Radius applied once in Awake; SetData changes only the centre.
	/// </summary>
	private float colliderRadius = 0.15f;

	/// <summary>
	/// Offset added to every star position in SetStar2.
	/// </summary>
	private Vector3 parentOff = Vector3.zero; 

	/// <summary>
	/// Local placements for the child pieces. Boss icons sit higher and further back than plain
	/// ones. The base drops to BASE_SCALE_HALF for special stages without a boss, and the _SPECIAL
	/// mask values apply to boss stages in SPECIAL difficulty.
	/// </summary>
	private Vector3 ICON_POS = new Vector3(0, 0, 0.04f);
	private Vector3 ICON_SCALE = new Vector3(1.5f, 1.5f, 1f);
	private Vector3 ICON_POS_BOSS = new Vector3(0, 0.1f, 0.6f);
	private Vector3 ICON_SCALE_BOSS = new Vector3(1.3f, 1.573f, 1f);
	private Vector3 BASE_SCALE = new Vector3(1.55f, 1f, 1f);
	private Vector3 BASE_SCALE_HALF = new Vector3(0.93f, 0.6f, 1f);
	private Vector3 BASE_POS = new Vector3(0, -0.1f, 0);
	private Vector3 MASK_POS = new Vector3(0, 0.1f, 0.8f);
	private Vector3 MASK_POS_SPECIAL = new Vector3(0.03f, 0.1f, 0.8f);
	private Vector3 MASK_SCALE = new Vector3(1.6f, 1.94f, 1f);
	private Vector3 MASK_SCALE_SPECIAL = new Vector3(2f, 2.2f, 1f);


	public int _index;
	public int _kind;
	public int _play;
	private string _name;
	private bool _isclear;
	/// <summary>
	/// Id handed to the info panel and the award lookups. It is the id given to SetData, or in
	/// SPECIAL difficulty the id GetSpecialDungeonId maps it to.
	/// </summary>
	private int m_templateID;

	// star
	private List<GameObject> starLst = new List<GameObject>();
	/// <summary>
	/// starPool holds dungeonStar instances for earned slots and starBgPool holds dungeonStar2
	/// instances for the rest; starLst lists the ones placed by the latest layout.
	/// </summary>
	private List<GameObject> starPool = new List<GameObject>();
	private List<GameObject> starBgPool = new List<GameObject>();

	/// <summary>
	/// Template for the first-pass award popup. Its one copy is added under this template's parent,
	/// and no popup is made while it is null.
	/// </summary>
	public Transform prfbFirstPassAward{ set; get;}
	private Transform firstPassAward;
	/// <summary>
	/// Countdown for the award popup. SetData sets it to 0, so the first Update that passes the
	/// flag checks drives it below zero. The initial -1 is never used, because
	/// bNeedShowFirstPassAward only becomes true together with this reset.
	/// </summary>
	private float tmpTime = -1f;
	/// <summary>
	/// World point 0.14 below the marker, stored by ShowFirstPassAward so UpdateFirstPassAward can
	/// project it again later.
	/// </summary>
	private Vector3 referencePos;

	private Transform myTransform;
	private Transform myBase;
	private Transform myIcon;
	private Transform myMask;

	private DungeonData m_data;
	/// <summary>
	/// Update shows the popup only when both flags are true. The first is set through
	/// SetEnableShowFirstPassAward; the second is set by SetData and cleared as soon as the popup
	/// is shown.
	/// </summary>
	private bool bEnableShowFirstPassAward;
	private bool bNeedShowFirstPassAward;

	/// <summary>
	/// Cameras used by GetPosInScreen. mapCamera must be set before a popup is placed; curUICamera
	/// is looked up in Update if it is still null.
	/// </summary>
	public Camera mapCamera{ set; get;}
	public Camera curUICamera{ set; get;}

	/// <summary>
	/// Uses m_templateID, so in SPECIAL difficulty the panel gets the mapped id, not the id passed
	/// to SetData.
	/// </summary>
	public void IconDown() {
		if( uiInfo ) {
			uiInfo.SetData(m_templateID);
			uiInfo.Show();
		}
	}

	/// <summary>
	/// Data stored by the latest SetData; in SPECIAL difficulty it belongs to the mapped stage.
	/// </summary>
	public DungeonData myData {
		get {
			return m_data;
		}
	}

	/// <summary>
	/// Rebuilds the whole marker for stage _id. bShowFirstAward lets a locked stage draw its icon,
	/// base, mask and stars as if unlocked, but the collider still follows data.unlock, so such a
	/// stage is visible yet not tappable.
	/// </summary>
	public void SetData(int _id, bool bShowFirstAward = false) {
		bNeedShowFirstPassAward = false;
		int boss_id = StaticDungeon.Instance().getInt(_id, "boss_id");
		if( boss_id > 0 ) {
			// The collider centre comes from _id's own boss_id in both difficulty modes.
			var collider = this.collider as SphereCollider;
			collider.center = BOSS_COLLIDER_CENTER;
		}
		else {
			var collider = this.collider as SphereCollider;
			collider.center = NORMAL_COLLIDER_CENTER;
		}

		// Each layer creates its child on the first call and hides it when the stage gets no
		// visual for that layer.
		SetIcon(_id, bShowFirstAward);
		SetBase(_id, bShowFirstAward);
		SetMask(_id, bShowFirstAward);

		// A popup left from an earlier stage is hidden here; it returns only through Update or
		// SetEnableShowFirstPassAward.
		if( firstPassAward ) {
			SafeGameObject.SetActiveSafe(firstPassAward.gameObject, false);
		}
		if( DungeonDataManager.instance.diffType != GlobalDef.DungeonDiffType.SPECIAL ) {
			m_templateID = _id;
			var data = DungeonDataManager.GetStaticData(_id);
			// Only unlocked stages respond to taps.
			this.collider.enabled = data.unlock;
			// Stars and the award timer are set only for unlocked stages or when bShowFirstAward
			// is set.
			if( data.unlock || bShowFirstAward ) {
				SetStar2((int)data.star);
				bNeedShowFirstPassAward = true;
				// Zero makes the next Update in which showing is enabled display the popup.
				tmpTime = 0;
			}

			m_data = data;
		}
		else {
			// In SPECIAL difficulty the marker stands for a mapped stage. Its stars and m_data
			// come from the mapped id, while the passed check below uses _id's own data.
			m_templateID = DungeonDataManager.GetSpecialDungeonId(_id);
			int special_boss_id = StaticDungeon.Instance().getInt(m_templateID, "boss_id");
			var data = DungeonDataManager.GetStaticData(m_templateID);
			var special_data = DungeonDataManager.GetStaticData(_id);
			// Example: if the mapped stage has boss_id 5 and _id is passed, the marker is tappable
			// and shows the mapped stage's stars. In any other case it gets a star count of 0,
			// which SetStar2 turns into no stars at all.
			if( special_boss_id > 0 && special_data.IsPassed() ) {
				this.collider.enabled = true;
				SetStar2((int)data.star);
			}
			else {
				// The unpassed or bossless case cannot be tapped. A passed boss stage can.
				this.collider.enabled = false;
				SetStar2(0);
			}

			m_data = data;
		}
	}

	/// <summary>
	/// Replaces all materials on trans's renderer with the single named one from the Materials
	/// folder. When newTexture is given, that texture from Png/UIDungeon is then set as _MainTex;
	/// passing null keeps the material's own texture.
	/// </summary>
	private void ChangeMaterials(Transform trans, string materialName, string newTexture = null)
	{
		Material material = PrefabManager.Instance().GetMaterial("Materials", materialName);
		MeshRenderer renderer = trans.GetComponent<MeshRenderer>() as MeshRenderer;
		List<Material> mtlList = new List<Material>();
		mtlList.Add(material);
		renderer.materials = mtlList.ToArray();
		
		if (newTexture != null)
		{
			Texture t = PrefabManager.Instance().GetTexture("Png/UIDungeon", newTexture);
			renderer.material.SetTexture("_MainTex", t);
		}
	}

	/// <summary>
	/// Adds a ChangeFxRenderQueue when missing and gives it iValue. SetBase, SetIcon and SetMask
	/// pass 750, 800 and 850, which keeps the base, icon and mask in a fixed order against each
	/// other.
	/// </summary>
	private void ChangeMyRenderQueue(GameObject obj, int iValue) {
		ChangeFxRenderQueue comp = obj.GetComponent<ChangeFxRenderQueue>() as ChangeFxRenderQueue;
		if( comp == null ) {
			comp = obj.AddComponent<ChangeFxRenderQueue>();
		}
		comp.Val = iValue;
		comp.bOnEnableUpdate = true;
		comp.setRenderQueue(iValue);
	}

	/// <summary>
	/// In SPECIAL difficulty only a mapped stage with a boss gets an icon, textured by whether _id
	/// is passed. In other modes a locked stage gets an icon only when bShowFirstAward is set. Any
	/// path that leaves bIsSet false hides the icon.
	/// </summary>
	private void SetIcon(int _id, bool bShowFirstAward) {
		// Created once and reused across SetData calls.
		if( myIcon == null ) {
			GameObject baseIconPrefab = PrefabManager.Instance().GetPrefab("Prefab/UI/MainCity", "dungeonIcon");
			GameObject iconGo = Instantiate(baseIconPrefab) as GameObject;
			myIcon = iconGo.transform;
			myIcon.parent = myTransform;
			myIcon.localRotation = Quaternion.identity;
		}

		bool bIsSet = false;
		var data = DungeonDataManager.GetStaticData(_id);
		if( DungeonDataManager.instance.diffType == GlobalDef.DungeonDiffType.SPECIAL ) {
			int special_dungeon_id = DungeonDataManager.GetSpecialDungeonId(_id);
			if( special_dungeon_id > 0 ) {
				int boss_id = StaticDungeon.Instance().getInt(special_dungeon_id, "boss_id");
				if( boss_id > 0 ) {
					myIcon.localPosition = ICON_POS_BOSS;
					myIcon.localScale = ICON_SCALE_BOSS;
					SafeGameObject.SetActiveSafe(myIcon.gameObject, true);
					bIsSet = true;

					string bossName = StaticMonster_boss.Instance().getStr(boss_id, "tip_res");
					// Example: with a tip_res value of B, a passed stage gets BOSS_TX_B and an
					// unpassed one BOSS_HTX_B_1. These are the same names the normal branch builds
					// below.
					string txt = data.IsPassed() ? "BOSS_TX_{0}" : "BOSS_HTX_{0}_1";
					string bossTex = string.Format(txt, bossName);
					ChangeMaterials(myIcon, "dungeonIconBoss1", bossTex);
				}
			}
		}
		else if( data.unlock || bShowFirstAward) {
			SafeGameObject.SetActiveSafe(myIcon.gameObject, true);
			bIsSet = true;

			int boss_id = StaticDungeon.Instance().getInt(_id, "boss_id");
			if( boss_id != 0 ) {
				myIcon.localPosition = ICON_POS_BOSS;
				myIcon.localScale = ICON_SCALE_BOSS;

				string bossName = StaticMonster_boss.Instance().getStr(boss_id, "tip_res");
				string sub = "BOSS_TX_";
				// A locked boss stage shown through bShowFirstAward takes the _1 variant, for
				// example BOSS_HTX_B_1 instead of BOSS_TX_B.
				if( !data.unlock ) {
					bossName += "_1";
					sub = "BOSS_HTX_";
				}
				ChangeMaterials(myIcon, "dungeonIconBoss1", sub + bossName);
			}
			else {
				myIcon.localPosition = ICON_POS;
				myIcon.localScale = ICON_SCALE;
				// Plain stages get a material chosen by type and unlock state, and keep the
				// material's own texture.
				string matName = GlobalFunc.GetDungeonMaterialByType(data.myType, data.unlock);
				ChangeMaterials(myIcon, matName);
			}
		}

		// Only a visible icon gets a render queue.
		if( bIsSet ) 
			ChangeMyRenderQueue(myIcon.gameObject, 800);
		else
			SafeGameObject.SetActiveSafe(myIcon.gameObject, bIsSet);
	}

	/// <summary>
	/// In SPECIAL difficulty the base is always shown: at full scale with dungeonIcon7_1 for a boss
	/// stage, and at half scale with dungeonIcon7_2 otherwise. In other modes it shows
	/// dungeonIcon7_1 for unlocked stages or when bShowFirstAward is set.
	/// </summary>
	private void SetBase(int _id, bool bShowFirstAward) {
		if( myBase == null ) {
			GameObject baseIconPrefab = PrefabManager.Instance().GetPrefab("Prefab/UI/MainCity", "dungeonNormalBase");
			GameObject iconGo = Instantiate(baseIconPrefab) as GameObject;
			myBase = iconGo.transform;
			myBase.parent = myTransform;
			myBase.localRotation = Quaternion.identity;
			myBase.localPosition = BASE_POS;
			myBase.localScale = Vector3.one;
		}

		bool bIsSet = false;
		// Reset on every call so that the half scale from an earlier special, bossless stage does
		// not carry over.
		myBase.localScale = BASE_SCALE;
		var data = DungeonDataManager.GetStaticData(_id);
		if( DungeonDataManager.instance.diffType == GlobalDef.DungeonDiffType.SPECIAL ) {
			SafeGameObject.SetActiveSafe(myBase.gameObject, true);
			bIsSet = true;

			int special_dungeon_id = DungeonDataManager.GetSpecialDungeonId(_id);
			int boss_id = StaticDungeon.Instance().getInt(special_dungeon_id, "boss_id");
			if( boss_id > 0 ) {
				ChangeMaterials(myBase, "dungeonIcon7_1");
			}
			else {
				myBase.localScale = BASE_SCALE_HALF;
				ChangeMaterials(myBase, "dungeonIcon7_2");
			}
		}
		else if( data.unlock || bShowFirstAward) {
			SafeGameObject.SetActiveSafe(myBase.gameObject, true);
			bIsSet = true;
			ChangeMaterials(myBase, "dungeonIcon7_1");
		}

		if( bIsSet ) 
			ChangeMyRenderQueue(myBase.gameObject, 750);
		else
			SafeGameObject.SetActiveSafe(myBase.gameObject, bIsSet);
	}

	/// <summary>
	/// Only boss stages get a mask. The texture is swapped on the existing material instead of
	/// through ChangeMaterials. The _1 texture is used for an unpassed special stage or a locked
	/// normal one.
	/// </summary>
	private void SetMask(int _id, bool bShowFirstAward) {
		if( myMask == null ) {
			GameObject prefab = PrefabManager.Instance().GetPrefab("Prefab/UI/MainCity", "dungeonMask");
			GameObject go = Instantiate(prefab) as GameObject;
			myMask = go.transform;
			// Position and scale are set on every call in the branches below, because special and
			// normal boss stages place the mask differently.
			myMask.parent = myTransform;
		}

		bool bIsSet = false;
		var data = DungeonDataManager.GetStaticData(_id);
		if( DungeonDataManager.instance.diffType == GlobalDef.DungeonDiffType.SPECIAL ) {
			int special_dungeon_id = DungeonDataManager.GetSpecialDungeonId(_id);
			int boss_id = StaticDungeon.Instance().getInt(special_dungeon_id, "boss_id");
			if( boss_id > 0 ) {
				myMask.localPosition = MASK_POS_SPECIAL;
				myMask.localScale = MASK_SCALE_SPECIAL;
				SafeGameObject.SetActiveSafe(myMask.gameObject, true);
				bIsSet = true;
				var maskRender = myMask.GetComponent<MeshRenderer>();
				string newTexture = data.IsPassed() ? "mk_stage14" : "mk_stage14_1";
				Texture t = PrefabManager.Instance().GetTexture("Png/UIDungeon", newTexture);
				maskRender.material.SetTexture("_MainTex", t);
			}
		}
		else if( data.unlock || bShowFirstAward) {
			int boss_id = StaticDungeon.Instance().getInt(_id, "boss_id");
			if( boss_id > 0 ) {
				myMask.localPosition = MASK_POS;
				myMask.localScale = MASK_SCALE;
				SafeGameObject.SetActiveSafe(myMask.gameObject, true);
				bIsSet = true;
				var maskRender = myMask.GetComponent<MeshRenderer>();
				string newTexture = "mk_stage13";
				if( !data.unlock ) {
					newTexture += "_1";
				}
				Texture t = PrefabManager.Instance().GetTexture("Png/UIDungeon", newTexture);
				maskRender.material.SetTexture("_MainTex", t);
			}
		}

		if( bIsSet )
			ChangeMyRenderQueue(myMask.gameObject, 850);
		else
			SafeGameObject.SetActiveSafe(myMask.gameObject, bIsSet);
	}

	/// <summary>
	/// Scaling instead of deactivating keeps the object active, so Update and the stored state keep
	/// running while the marker is hidden.
	/// </summary>
	public void Show() {
		myTransform.localScale = Vector3.one;
	}

	public void Hide() {
		myTransform.localScale = Vector3.zero;
	}

	private void SetStar(int nStar) { 
		for( int i = 0; i < starLst.Count; ++i ) {
			GameObject lst = starLst[i];
			if( lst != null ) {
				GameObject.Destroy(lst);
				lst = null;
			}
		}
		starLst.Clear();

		//star
		GameObject starPrefab = PrefabManager.Instance().GetPrefab("Prefab/UI/MainCity", "dungeonStar");
		float x = 0f;
		float offX = 0.08f;
		x = offX*(nStar-1)/2;
		float y = -0.15f;
		float offY = 0.03f;
		float dirY = -offY*((nStar-1)/2);
		y += offY*(nStar-1)/2;
		float z = 0.1f;
		float offZ = 0.1f;
		Vector3 pos = Vector3.zero;
		//给星星创建坐标
		for( int i = 0; i < nStar; ++i ) {
			GameObject go = Instantiate(starPrefab) as GameObject;
			Transform t = go.transform;
			t.parent = myTransform;
			t.localRotation = Quaternion.identity;
			pos.Set(x, y, z);
			t.localPosition = pos;
			x -= offX;
			z += offZ;
			y += dirY;
			dirY += offY*2;

			starLst.Add(go);
		}
	}


	/// <summary>
	/// Deactivates every pooled star instead of destroying it; GetStarFromPool reactivates the ones
	/// a new layout needs.
	/// </summary>
	private void HideAllStars() {
		for( int i = 0; i < starPool.Count; ++i ) {
			GameObject obj = starPool[i];
			if( obj != null ) {
				SafeGameObject.SetActiveSafe(obj, false);
			}
		}
		for( int i = 0; i < starBgPool.Count; ++i ) {
			GameObject obj = starBgPool[i];
			if( obj != null ) {
				SafeGameObject.SetActiveSafe(obj, false);
			}
		}
	}

	/// <summary>
	/// Returns the object at _idx in the filled (bHas) or background pool and activates it. Past
	/// the end, one new instance is parented here at 0.7 scale and appended at index Count, which
	/// may be below _idx. Since the layouts ask for indices 0 to 2 in rising order, a pool grows by
	/// at most one object per request, never holds more than three, and never returns the same
	/// object twice in one layout.
	/// </summary>
	private GameObject GetStarFromPool(int _idx, bool bHas) {
		GameObject go = null;
		var pool = bHas ? starPool : starBgPool;
		if( _idx < pool.Count ) {
			go = pool[_idx];
		}
		else {
			GameObject starPrefab = PrefabManager.Instance().GetPrefab("Prefab/UI/MainCity", bHas ? "dungeonStar" : "dungeonStar2");
			go = Instantiate(starPrefab) as GameObject;
			Transform t = go.transform;
			t.parent = myTransform;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one*0.7f;
			pool.Add(go);
		}
		if( go != null ) {
			SafeGameObject.SetActiveSafe(go, true);
		}

		return go;
	}

	private void SetStar(List<ObscuredBool> lst, int starCount) { 
		HideAllStars();

		starLst.Clear();

		// max = 3
		if( starCount > 0 ) {
			//star
			int max = 3;
			float x = 0f;
			float offX = 0.08f;
			x = offX*(max-1)/2;
			float y = -0.15f;
			float offY = 0.03f;
			float dirY = -offY*((max-1)/2);
			y += offY*(max-1)/2;
			float z = 0.1f;
			float offZ = 0.1f;
			Vector3 pos = Vector3.zero;
			//给星星创建坐标
			for( int i = 0; i < max; ++i ) {
				GameObject go = GetStarFromPool(i, lst[i]);
				Transform t = go.transform;

				pos.Set(x, y, z);
				t.localPosition = pos;
				x -= offX;
				z += offZ;
				y += dirY;
				dirY += offY*2;

				starLst.Add(go);
			}
		}
	}

	/// <summary>
	/// Lays out all three slots whenever starCount is positive: slots below starCount get filled
	/// stars and the rest get background stars. For example, a starCount of 2 gives filled, filled,
	/// background. With zero or less, every star stays hidden.
	/// </summary>
	private void SetStar2(int starCount) { 
		HideAllStars();

		starLst.Clear();

		// max = 3
		if( starCount > 0 ) {
			//star
			int max = 3;
			// Worked positions: x starts at 0.11, y at -0.18 + 0.04 = -0.14, and dirY at -0.04,
			// because (max-1)/2 there is integer division giving 1. The loop places stars at
			// (0.11, -0.14, 0.1), (0, -0.18, 0.2) and (-0.11, -0.14, 0.3). This forms a shallow
			// arc with the middle star lowest, and each next star sits 0.1 further along z.
			float x = 0f;
			float offX = 0.11f;
			x = offX*(max-1)/2;
			float y = -0.18f;
			float offY = 0.04f;
			float dirY = -offY*((max-1)/2);
			y += offY*(max-1)/2;
			float z = 0.1f;
			float offZ = 0.1f;
			Vector3 pos = Vector3.zero;
			//给星星创建坐标
			for( int i = 0; i < max; ++i ) {
				GameObject go = GetStarFromPool(i, i < starCount);
				Transform t = go.transform;

				pos.Set(x, y, z);
				t.localPosition = pos + parentOff;
				x -= offX;
				z += offZ;
				y += dirY;
				// dirY grows by 2*offY on every step, so the downward step turns into an upward
				// one after the middle star.
				dirY += offY*2;

				starLst.Add(go);
			}
		}
	}

	/// <summary>
	/// Needs a SphereCollider on this object, because the cast result is used without a check. The
	/// marker's own MeshRenderer is switched off so that only the child pieces draw.
	/// </summary>
	void Awake() {
		myTransform = this.transform;

		MeshRenderer render = this.GetComponent<MeshRenderer>();
		if( render != null ) {
			render.enabled = false;
		}

		var collider = this.collider as SphereCollider;
		collider.center = NORMAL_COLLIDER_CENTER;
		collider.radius = colliderRadius;
	}

	/// <summary>
	/// Once both show flags are set, the countdown runs. When it drops below zero, the need flag is
	/// cleared first, so the popup is shown once per SetData call.
	/// </summary>
	void Update() {
		if( bEnableShowFirstPassAward && bNeedShowFirstPassAward) {
			tmpTime -= Time.deltaTime;
			if( tmpTime < 0 ) {
				bNeedShowFirstPassAward = false;
				if( curUICamera == null ) {
					// The UI camera is looked up only when none was assigned, and it is kept for
					// later projections.
					UICamera uiCamera = FindObjectOfType(typeof(UICamera)) as UICamera;
					curUICamera = uiCamera.gameObject.GetComponent<Camera>();
				}
				ShowFirstPassAward(m_templateID);
			}
		}
	}

	/// <summary>
	/// True only for a stage with no stars yet whose first-pass award exists and whose contentTxt
	/// is not "0".
	/// </summary>
	private bool NeedShowFirstPassAward(int dungeonID) {
		bool result = false;
		var data = DungeonDataManager.GetStaticData(dungeonID);
		if( data.star == 0 ) {
			FirstPassAward firstpassAward = DungeonDataManager.GetFirstPassAward(dungeonID);
			if( firstpassAward != null && firstpassAward.contentTxt != "0" ) {
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Besides setting the flag, this shows or hides an existing popup at once. It never creates
	/// one; creation is left to Update.
	/// </summary>
	public void SetEnableShowFirstPassAward(bool bEnable) {
		bEnableShowFirstPassAward = bEnable;
		if( firstPassAward ) {
			SafeGameObject.SetActiveSafe(firstPassAward.gameObject, bEnable && NeedShowFirstPassAward(m_templateID));
		}
	}

	/// <summary>
	/// Applies the same conditions as NeedShowFirstPassAward and also needs the template. The popup
	/// is created once and reused, and its text is set when a UIFirstPassAward child exists.
	/// </summary>
	private void ShowFirstPassAward(int dungeonID) {
		referencePos = myTransform.position;
		referencePos.y -= 0.14f;
		var data = DungeonDataManager.GetStaticData(dungeonID);
		if( data.star == 0 ) {
			FirstPassAward firstpassAward = DungeonDataManager.GetFirstPassAward(dungeonID);
			if( firstpassAward != null ) {
				if( prfbFirstPassAward != null && firstpassAward.contentTxt != "0" ) {
					if( firstPassAward == null ) {
						firstPassAward = KMTools.AddChild<Transform>(prfbFirstPassAward.parent.gameObject, prfbFirstPassAward, true, false);
					}
					SafeGameObject.SetActiveSafe(firstPassAward.gameObject, true);
					UIFirstPassAward uiFirstAward = firstPassAward.GetComponentInChildren<UIFirstPassAward>();
					if( uiFirstAward != null ) {
						uiFirstAward.SetText(firstpassAward.contentTxt);
					}
					firstPassAward.position = GetPosInScreen();
				}
			}
		}
	}

	/// <summary>
	/// Projects the stored point again, keeping the popup over the marker after either camera
	/// moves. Does nothing before the first popup exists.
	/// </summary>
	public void UpdateFirstPassAward() {
		if( bEnableShowFirstPassAward && firstPassAward != null ) {
			firstPassAward.position = GetPosInScreen();
		}
	}

	/// <summary>
	/// The z from WorldToScreenPoint is the point's distance from mapCamera, and ScreenToWorldPoint
	/// reuses it as the distance in front of curUICamera.
	/// </summary>
	private Vector3 GetPosInScreen() {
		Vector3 posI = mapCamera.WorldToScreenPoint(referencePos);
		Vector3 posII = curUICamera.ScreenToWorldPoint(posI);
		return posII;
	}
}

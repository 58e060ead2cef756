/*
 * Builds and shows a set of hero preview models for a UI display. DoInit runs Init once, and Init
 * creates one General for each nonzero ID in GlobalData.UI_GOD_GENERAL_ID, recording it in three
 * dictionaries keyed by that ID. HasGeneral and both showGeneral overloads call DoInit first, so
 * the models are built lazily on first use. showGeneral(int) hides every model, then activates the
 * requested one and the backdrop. Separately, Update watches for key releases and plays an idle
 * animation on the player when the mouse ray hits PlayerUI's collider.
 */
using System.Collections.Generic;
using UnityEngine;

public class GeneralShowUI : MonoBehaviour
{
	/// <summary>
	/// Guards DoInit so Init runs only once per component; OnDestroy does not reset it.
	/// </summary>
	private bool bInit
	{
		get;
		set;
	}

	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so it holds the last instance awakened.
	/// </summary>
	public static GeneralShowUI instance;

	public GameObject sceneGameObj;

	/// <summary>
	/// Taken from PlayerUI in Start. Init copies its scale onto every model, so DoInit must not run
	/// before Start.
	/// </summary>
	private Hero player;

	[SerializeField]
	private General generalPrefab;

	private Ray m_ray;

	/// <summary>
	/// Set when any key goes down, then consumed on a later frame by the release check in Update.
	/// </summary>
	private bool m_keyDown;

	private Dictionary<int, General> m_uiGeneralList = new Dictionary<int, General>();

	public GameObject bk;

	private Dictionary<int, Hero> m_heroList = new Dictionary<int, Hero>();

	private Dictionary<int, HeroData> m_heroDataList = new Dictionary<int, HeroData>();

	private Quaternion defaultRotation = new Quaternion(0f, 180f, 0f, 0f);

	private void OnDestroy()
	{
		this.m_uiGeneralList.Clear();
		this.m_heroList.Clear();
		this.m_heroDataList.Clear();
		this.sceneGameObj = null;
		GeneralShowUI.instance = null;
	}

	private void Awake()
	{
		GeneralShowUI.instance = this;
	}

	private void Start()
	{
		this.player = PlayerUI.Instance.myPlayer;
	}

	public void DoInit()
	{
		if (this.bInit)
		{
			return;
		}
		this.bInit = true;
		this.Init();
	}

	private void Init()
	{
		// Clearing first keeps Add from throwing on keys left from an earlier run. A repeated ID
		// within UI_GOD_GENERAL_ID would still throw on Add.
		this.m_uiGeneralList.Clear();
		this.m_heroList.Clear();
		this.m_heroDataList.Clear();
		for (int i = 0; i < GlobalData.UI_GOD_GENERAL_ID.Length; i++)
		{
			int num = GlobalData.UI_GOD_GENERAL_ID[i];
			// Zero entries are skipped, so they leave no model and no dictionary key.
			if (num != 0)
			{
				General general = KMTools.AddChild<General>(base.gameObject, this.generalPrefab, false, true);
				SafeGameObject.SetActiveSafe(general.gameObject, true);
				general.name = "General_" + num;
				// Copies the prefab's local pose so the clone sits where the prefab was placed
				// under this parent.
				general.transform.localPosition = this.generalPrefab.transform.localPosition;
				general.transform.localRotation = this.generalPrefab.transform.localRotation;
				// addGeneral attaches the data and builds the UI character before the hero's
				// animation and transform are changed below.
				HeroData value = this.addGeneral(num, general);
				Hero m_hero = general.m_hero;
				m_hero.templateID = num;
				m_hero.setStandAni();
				Quaternion rotation = m_hero.myTransform.rotation;
				rotation.y = 180f;
				m_hero.myTransform.rotation = rotation;
				m_hero.myTransform.localScale = this.player.myTransform.localScale;
				this.m_uiGeneralList.Add(num, general);
				this.m_heroList.Add(num, m_hero);
				this.m_heroDataList.Add(num, value);
			}
		}
		// All models start hidden; showGeneral activates one at a time.
		this.hideGeneral();
	}

	private void Update()
	{
		// A key press only arms the flag. The action fires on a later frame when no key is held,
		// so one press gives at most one trigger.
		if (Input.anyKeyDown)
		{
			this.m_keyDown = true;
		}
		else if (!Input.anyKey || Input.GetKeyDown(KeyCode.Escape))
		{
			// Reacts only when UIManager reports all UI hidden. Otherwise the flag stays armed
			// until a release happens with all UI hidden.
			if (this.m_keyDown && UIManager.IsAllHide())
			{
				this.m_keyDown = false;
				if (null == Camera.main)
				{
					return;
				}
				this.m_ray = Camera.main.ScreenPointToRay(Input.mousePosition);
				RaycastHit raycastHit;
				// Raycasts only against the PlayerUI collider, up to 4 units along the mouse ray
				// from the camera.
				if (PlayerUI.Instance && PlayerUI.Instance.gameObject.collider.Raycast(this.m_ray, out raycastHit, 4f))
				{
					PlayerUI.Instance.myPlayer.setStandFreeAni();
				}
			}
		}
	}

	/// <summary>
	/// Parses the hero template, equips the item whose ID the data names, and loads the model named
	/// by the template's resname plus a UI suffix; for example, resname X loads XUI.
	/// </summary>
	private HeroData addGeneral(int templateID, General hero)
	{
		HeroData heroData = new HeroData();
		heroData.parseData(templateID);
		EquipmentItem newitem = new EquipmentItem(new LocalEquipData(heroData.equipmentId, 0, 0, 0));
		heroData.equipmentList.SwitchItem(newitem, false);
		hero.m_data = heroData;
		string str = StaticHero.Instance().getStr(templateID, "resname");
		str += "UI";
		hero.CreateCharacterUIShow(str);
		return heroData;
	}

	/// <summary>
	/// Builds the models on first call if needed, then reports whether Init made a model for the
	/// ID. Zero and IDs not in UI_GOD_GENERAL_ID give false.
	/// </summary>
	public bool HasGeneral(int templateID)
	{
		this.DoInit();
		bool result = false;
		foreach (KeyValuePair<int, HeroData> current in this.m_heroDataList)
		{
			if (current.Key == templateID)
			{
				result = true;
				break;
			}
		}
		return result;
	}

	/// <summary>
	/// Returns null when the ID has no model, yet the backdrop is still shown and rotations are
	/// still reset.
	/// </summary>
	public GameObject showGeneral(int templateID)
	{
		this.DoInit();
		GameObject result = null;
		this.hideGeneral();
		if (this.m_uiGeneralList.ContainsKey(templateID))
		{
			result = this.m_uiGeneralList[templateID].gameObject;
			SafeGameObject.SetActiveSafe(result, true);
			this.m_heroList[templateID].setStandFreeAni2();
		}
		this.bk.SetActive(true);
		this.resetRotation();
		return result;
	}

	public void hideGeneral()
	{
		this.bk.SetActive(false);
		foreach (KeyValuePair<int, General> current in this.m_uiGeneralList)
		{
			SafeGameObject.SetActiveSafe(current.Value.gameObject, false);
		}
	}

	/// <summary>
	/// Shows no model, despite sharing a name with the overload. It clears x, y and z of the
	/// player's local rotation quaternion, keeping w, then resets the model rotations.
	/// </summary>
	public void showGeneral()
	{
		this.DoInit();
		Hero myPlayer = PlayerUI.Instance.myPlayer;
		Quaternion localRotation = myPlayer.transform.localRotation;
		localRotation.x = 0f;
		localRotation.y = 0f;
		localRotation.z = 0f;
		myPlayer.transform.localRotation = localRotation;
		this.resetRotation();
	}

	/// <summary>
	/// Puts every model, shown or hidden, back to defaultRotation.
	/// </summary>
	private void resetRotation()
	{
		foreach (KeyValuePair<int, General> current in this.m_uiGeneralList)
		{
			current.Value.transform.localRotation = this.defaultRotation;
		}
	}

	/// <summary>
	/// The null check lets scenes with no sceneGameObj assigned call hideScene and showScene
	/// freely.
	/// </summary>
	public void hideScene()
	{
		if (this.sceneGameObj)
		{
			SafeGameObject.SetActiveSafe(this.sceneGameObj, false);
		}
	}

	public void showScene()
	{
		if (this.sceneGameObj)
		{
			SafeGameObject.SetActiveSafe(this.sceneGameObj, true);
		}
	}

	/// <summary>
	/// Darkens the model at trans/char/mod to grey 0.16, and tints the hero's weapons the same way
	/// (wp on the right hand, wp2 on the left). A missing node stops or skips the tint. Alpha stays
	/// 0 from new Color(), and Renderer.material gives each object its own material instance.
	/// </summary>
	public void setBlack(Transform trans)
	{
		Transform charTrans = trans.FindChild("char");
		if (null != charTrans)
		{
			Transform mod = charTrans.FindChild("mod");
			if (null != mod)
			{
				Color color = new Color();
				color.r = 0.16f;
				color.g = 0.16f;
				color.b = 0.16f;
				mod.renderer.material.SetColor("_Color", color);
				Hero hero = charTrans.GetComponentInChildren<Hero>();
				if (null != hero)
				{
					Transform rightWeapon = hero.m_rightHand.transform.Find("wp");
					Transform leftWeapon = hero.m_leftHand.transform.Find("wp2");
					if (null != rightWeapon)
					{
						rightWeapon.renderer.material.SetColor("_Color", color);
					}
					if (null != leftWeapon)
					{
						leftWeapon.renderer.material.SetColor("_Color", color);
					}
				}
			}
		}
	}

	/// <summary>
	/// Mirrors setBlack with grey 0.45. The body uses material.color, which Unity maps to _Color,
	/// so both methods set the same property.
	/// </summary>
	public void setWhite(Transform trans)
	{
		Transform charTrans = trans.FindChild("char");
		if (null != charTrans)
		{
			Transform mod = charTrans.FindChild("mod");
			if (null != mod)
			{
				Color color = new Color();
				color.r = 0.45f;
				color.g = 0.45f;
				color.b = 0.45f;
				mod.renderer.material.color = color;
				Hero hero = charTrans.GetComponentInChildren<Hero>();
				if (null != hero)
				{
					Transform rightWeapon = hero.m_rightHand.transform.Find("wp");
					Transform leftWeapon = hero.m_leftHand.transform.Find("wp2");
					if (null != rightWeapon)
					{
						rightWeapon.renderer.material.SetColor("_Color", color);
					}
					if (null != leftWeapon)
					{
						leftWeapon.renderer.material.SetColor("_Color", color);
					}
				}
			}
		}
	}
}

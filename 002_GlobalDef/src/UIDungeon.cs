/*
 * Shows one dungeon entry on an NGUI map. SetData places the entry, picks the sprite by dungeon
 * type, turns on star objects up to the stage's star count, and shows baseIcon for the current
 * stage. While bEnabled is set, a click opens the DungenInfo panel for the stored id.
 */
using UnityEngine;
using System.Collections.Generic;


public class UIDungeon : MonoBehaviour {
	public UISprite icon;
	public UIGrid stars;
	public GameObject baseIcon;

	private GameObject m_gameObj;
	private Transform m_transform;

	private int m_dungeonID;
	public UIDungeonInfo uiInfo{ get; set;}

	public List<GameObject> starLst = new List<GameObject>();

	private bool bEnabled = true;

	void Awake() {
		m_gameObj = this.gameObject;
		m_transform = this.transform;
	}

	void OnClick() {
		if( bEnabled ) {
			Transform t = UIManager.instance.show("DungenInfo", true);
			UIDungeonInfo uiInfo = t.GetComponentInChildren<UIDungeonInfo>() as UIDungeonInfo;
			if( uiInfo != null ) {
				uiInfo.SetData(m_dungeonID);
			}
		}
	}

	public void SetData(int _id, Vector3 _pos, bool bCur = false) {
		m_dungeonID = _id;
		m_transform.localPosition = _pos;

		DungeonData data = DungeonDataManager.GetStaticData(_id);
		icon.spriteName = GlobalFunc.GetDungeonIconByType(data.myType);
		SetStars((int)data.star);
		SafeGameObject.SetActiveSafe(baseIcon, bCur);
	}

	/// <summary>
	/// Example: with three entries in starLst and n = 2, the first two are active and the third is
	/// hidden; repositionNow makes the grid lay them out again.
	/// </summary>
	private void SetStars(int n) {
		for( int i = 0; i < starLst.Count; ++i ) {
			SafeGameObject.SetActiveSafe(starLst[i], i < n);
		}
		stars.repositionNow = true;
	}

	public void Show() {
		SafeGameObject.SetActiveSafe(m_gameObj, true);
		bEnabled = true;
	}

	public void Hide() {
		SafeGameObject.SetActiveSafe(m_gameObj, false);
	}
}

/*
 * Spawns one UIDungeon per child of m_dataRoot, on the first Update only. Each child's integer
 * name becomes the dungeon ID and its local position becomes the placement. The data root is then
 * hidden.
 */
using UnityEngine;

public class UIDungeonMap : MonoBehaviour {
	public UIDungeon m_prfbItem;
	public Transform m_dataRoot;
	public GameObject m_uiRoot;
	public UIDungeonInfo m_uiDungeonInfo;	// 战役信息

	bool	bCreate;
	void Start()
	{
		bCreate = false;
	}
	void Update()
	{
		if( !bCreate )
		{
			bCreate = true;
			CreateDungeons();
		}
	}

	void CreateDungeons()
	{
		foreach( Transform t in m_dataRoot )
		{
			// Child names must parse as integers, or int.Parse throws.
			int id = int.Parse( t.name );
			Vector3 pos = t.localPosition;

			UIDungeon item = KMTools.AddChild<UIDungeon>( m_uiRoot, m_prfbItem );
			item.uiInfo = m_uiDungeonInfo;
			item.SetData( id, pos );
			item.Show();
		}

		SafeGameObject.SetActiveSafe(m_dataRoot.gameObject, false);
	}
}

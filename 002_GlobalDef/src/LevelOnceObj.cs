using UnityEngine;

/// <summary>
/// 二次进入关卡时候消失的物体
/// </summary>
public class LevelOnceObj : MonoBehaviour {

	/// <summary>
	/// Deactivated in Awake so it is gone before a completed level's first frame.
	/// </summary>
	void Awake () {
		if (DungeonDataManager.IsCompleteCurLevel ()) {
			SafeGameObject.SetActiveSafe(this.gameObject, false);
			Debug.Log("set false");
		}
	}
	
	void Start () 
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}
}

// A level scene's quality switch: hides the objects tagged "HighQuality" when the high-quality option is off.
using UnityEngine;

public class LevelSetting : MonoBehaviour
{
	public static LevelSetting instance;
	public GameObject[] highQualityObjs = new GameObject[0];

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
			instance = null;
	}

	public void changedSceneQuality(bool onSwitch)
	{
		foreach (GameObject go in highQualityObjs)
		{
			if (go != null)
				SafeGameObject.SetActiveSafe(go, onSwitch);
		}
	}
}

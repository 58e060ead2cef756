using UnityEngine;

// Arena result window shown after a fight ends: the rank before and after, with a rise marker.
public class PVPUILevelUP : MonoBehaviour
{
	public static PVPUILevelUP _instance;

	public UILabel oldRankLabel;
	public UILabel newRankLabel;
	public GameObject upSign;

	void Awake()
	{
		_instance = this;
	}

	// Opened in the main city after the fight: the ranks kept by PVPRankData.
	void OnEnable()
	{
		init(true, PVPRankData._instance.oldRank, PVPRankData._instance.rank);
	}

	void OnDestroy()
	{
		if (_instance == this)
		{
			_instance = null;
		}
	}

	public void init(bool bShow, int oldRank, int newRank)
	{
		SafeGameObject.SetActiveSafe(gameObject, bShow);
		if (!bShow)
		{
			return;
		}
		if (oldRankLabel) oldRankLabel.text = oldRank.ToString();
		if (newRankLabel) newRankLabel.text = newRank.ToString();
		SafeGameObject.SetActiveSafe(upSign, newRank > 0 && (oldRank == 0 || newRank < oldRank));
	}

	public void OnBtnClose()
	{
		SafeGameObject.SetActiveSafe(gameObject, false);
	}
}

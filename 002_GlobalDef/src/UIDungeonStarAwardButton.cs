/*
 * Every frame, shows the star total against the overall count, and lights newMsg when a reached
 * threshold's award is still untaken.
 */
using VitServer;
using UnityEngine;

public class UIDungeonStarAwardButton : MonoBehaviour
{
    [SerializeField]
    private UILabel starNum;
    [SerializeField]
    private GameObject newMsg;

	/// <summary>
	/// 300 stays the total when the data manager instance is missing at Start.
	/// </summary>
	private int m_total = 300;
	void Start()
	{
		if(null != DungeonDataManager.instance )
		{
			m_total = DungeonDataManager.allStarNum;
		}
	}
    // Update is called once per frame
    void Update()
    {
        int nTotal = DungeonDataManager.instance.GetTotalStar();
        starNum.text = nTotal + "/" + m_total;

        bool bShow = false;
        int count = StaticStar_award.Instance().num();
        // Stops at the first reached, untaken threshold. Example: total 25 with 10 taken and 20
        // untaken lights the badge.
        for (int i = 0; i < count; ++i)
        {
            int awardNum = StaticStar_award.Instance().allID[i];

            if (nTotal >= awardNum)
            {
                if (false == DungeonDataManager.instance.HasStarAwardTaken((int)awardNum))
                {
                    bShow = true;
                    break;
                }
            }
        }

        if (null != newMsg)
        {
            SafeGameObject.SetActiveSafe(newMsg, bShow);
        }
    }
}

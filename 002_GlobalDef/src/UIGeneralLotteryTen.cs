/*
 * Sets the cost label once in Start from global parameter 850006 and hands clicks to the onClick
 * callback, if one is set.
 */
using UnityEngine;

// Ten-draw button, paid in gold.
public class UIGeneralLotteryTen : MonoBehaviour
{
	public UILabel cost;
	public EventDelegate.Callback onClick;

	void Start()
	{
		if (cost)
		{
			cost.text = StaticGlobal_parameter.Instance().getInt(850006, "parameter").ToString();
		}
	}

	public void OnClickBtn()
	{
		if (onClick != null)
		{
			onClick();
		}
	}
}

using UnityEngine;

// Main view of the lottery screen, holding the draw buttons.
public class UIGeneralLotteryMain : MonoBehaviour
{
	public void Show()
	{
		SafeGameObject.SetActiveSafe(gameObject, true);
	}
}

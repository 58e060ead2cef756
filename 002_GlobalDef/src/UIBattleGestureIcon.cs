using UnityEngine;

// Shows for a moment the icon of the gesture skill just used.
public class UIBattleGestureIcon : MonoBehaviour
{
	[SerializeField]
	private UISprite sprIcon;
	public string spritePrefix = "gesture_";
	public float showTime = 1f;

	public void show(int type)
	{
		SafeGameObject.SetActiveSafe(gameObject, true);
		if (sprIcon)
			sprIcon.spriteName = spritePrefix + type;
		CancelInvoke("Hide");
		Invoke("Hide", showTime);
	}

	void Hide()
	{
		SafeGameObject.SetActiveSafe(gameObject, false);
	}
}

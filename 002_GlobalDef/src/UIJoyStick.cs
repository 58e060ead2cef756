using UnityEngine;

/// <summary>
/// The on-screen stick: its offset from the centre, from -1 to 1 on each axis, read by
/// UserCursorControl.
/// </summary>
public class UIJoyStick : MonoBehaviour
{
	public static float joyStickPosX;
	public static float joyStickPosY;

	public float radius = 100f;
	private Vector2 offset;

	void OnDrag(Vector2 delta)
	{
		offset += delta;
		if (offset.magnitude > radius)
		{
			offset = offset.normalized * radius;
		}
		joyStickPosX = offset.x / radius;
		joyStickPosY = offset.y / radius;
	}

	void OnPress(bool pressed)
	{
		if (!pressed)
		{
			offset = Vector2.zero;
			joyStickPosX = 0f;
			joyStickPosY = 0f;
		}
	}

	void OnDisable()
	{
		OnPress(false);
	}
}

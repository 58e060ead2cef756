using UnityEngine;

/// <summary>
/// The dungeon map camera: slides along the map to a dungeon; uiMapCover blocks the map meanwhile.
/// </summary>
public class CamScroll : MonoBehaviour
{
	public Camera myCamera;
	public GameObject uiMapCover;
	public float speed = 10f;

	private Transform target;

	public void MoveTarget(Transform t, bool smooth)
	{
		target = t;
		if (!smooth)
		{
			Vector3 pos = transform.position;
			pos.x = t.position.x;
			transform.position = pos;
			target = null;
		}
	}

	void Update()
	{
		if (target == null)
		{
			return;
		}
		Vector3 pos = transform.position;
		pos.x = Mathf.Lerp(pos.x, target.position.x, Mathf.Clamp01(speed * Time.deltaTime));
		transform.position = pos;
		if (Mathf.Abs(pos.x - target.position.x) < 0.01f)
		{
			target = null;
		}
	}
}

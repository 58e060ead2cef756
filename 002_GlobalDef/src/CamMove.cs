using UnityEngine;

// Moves the main camera so it looks at a target from its current offset; used when a level is lost.
public class CamMove : MonoBehaviour
{
	static CamMove mInstance;
	public static CamMove instance
	{
		get
		{
			if (mInstance == null)
			{
				Camera cam = Camera.main;
				GameObject go = cam != null ? cam.gameObject : new GameObject("CamMove");
				mInstance = go.AddComponent<CamMove>();
			}
			return mInstance;
		}
	}

	public Vector3 offset = new Vector3(0f, 2f, -2f);
	Transform target;
	Vector3 fromPos;
	float moveTime;
	float passTime;

	void Awake()
	{
		mInstance = this;
	}

	public void LookTarget(Transform tar)
	{
		LookTarget(tar, 1);
	}

	// moveTime in seconds (real time, the game may be slowed); 0 jumps at once.
	public void LookTarget(Transform tar, int moveTime)
	{
		Character player = ObjectManager.myPlayer;
		if (target == null && player != null)
			offset = transform.position - player.transform.position;
		target = tar;
		fromPos = transform.position;
		this.moveTime = moveTime;
		passTime = 0f;
		LateUpdate();
	}

	void LateUpdate()
	{
		if (target == null)
			return;
		passTime += RealTime.deltaTime;
		Vector3 toPos = target.position + offset;
		transform.position = moveTime <= 0f ? toPos : Vector3.Lerp(fromPos, toPos, passTime / moveTime);
	}
}

/*
 * Moves an effect each frame toward the local player's position at height 0.08, at movSpd units
 * per second, and despawns it through PrefabManager once it is within minDis of that point.
 */
using UnityEngine;

public class Fly2Hero : MonoBehaviour {

	Transform myTransform;
	public float movSpd = 1.3f;
	public float minDis = 0.01f;
	// Use this for initialization
	void Start () {
		myTransform = transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(ObjectManager.myPlayer!=null){
			Vector3 pos = ObjectManager.myPlayer.GetCurPos();
			pos.y = 0.08f;
			Vector3 dir = pos - myTransform.position;
			myTransform.position += dir.normalized *movSpd *Time.deltaTime;
			float dis = Vector3.Distance(pos , myTransform.position);
			if(dis < minDis){
				PrefabManager.Instance().Despawn(myTransform);
			}
		}
	}
}

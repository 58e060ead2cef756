/*
 * Each enable plays the animation, leaves the collider on for 0.4 s, then deactivates the object
 * after 2 s.
 */
using UnityEngine;

public class Sk_groundbreak : MonoBehaviour
{
	void OnEnable(){
		animation.Play();
		collider.enabled = true;
		Invoke("ColliderDisable", 0.4f);
		Invoke("GameobjectDisable", 2.0f);
	}

	void ColliderDisable(){
		collider.enabled = false;
	}
	void GameobjectDisable(){
		gameObject.active = false;
		animation.Stop();
	}
}

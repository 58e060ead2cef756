using UnityEngine;

public class RotateSelf : MonoBehaviour {
	public float m_rotateSpeed = 180f;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
		// Degrees per second around the local up axis; 180 is one full turn every two seconds.
		gameObject.transform.Rotate(Vector3.up, m_rotateSpeed * Time.deltaTime);

	}
}

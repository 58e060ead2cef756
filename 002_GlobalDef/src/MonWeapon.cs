using UnityEngine;

/// <summary>
/// Holds only an fx reference. Start and Update do nothing.
/// </summary>
public class MonWeapon : MonoBehaviour {
	public Transform fx;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}

using UnityEngine;

/// <summary>
/// Destroys its GameObject time seconds after Start. A time of 0 removes it at the end of that
/// frame.
/// </summary>
public class Ef_Destory : MonoBehaviour {

	// Use this for initialization

    public float time=0;
    
	void Start () 
    {
        Destroy(gameObject, time);
	}

}

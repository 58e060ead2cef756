/*
 * Destroys its own GameObject once time, counted down each frame, reaches zero.
 */
using UnityEngine;

public class AutoDestroyGameObj : MonoBehaviour {
    public float time = 0.5f;
  
    void Start () {

	}

    void Update () {
        time -= Time.deltaTime;
        if( time <= 0f )
        {
            Object.Destroy( gameObject );
        }

    }
}

using UnityEngine;

/// <summary>
/// Shown only while endless tries remain. It is checked once in Start and does not follow later
/// changes to the count.
/// </summary>
public class UICheckEndLessCount : MonoBehaviour
{

	// Use this for initialization
	void Start () {
		//check count
		if(EndLessManager.instance.count > 0)//open
		{
			SafeGameObject.SetActiveSafe(gameObject, true);
		}
		else
		{
			SafeGameObject.SetActiveSafe(gameObject, false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

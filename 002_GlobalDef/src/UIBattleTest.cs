using UnityEngine;

public class UIBattleTest : MonoBehaviour {

    public UIBattleCFZ cfz;

	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Logs whether the loaded scene is named "Game", followed by the scene name.
    /// </summary>
    void KMDebug()
    {
        bool pd = ( string.Compare( Application.loadedLevelName, "Game" ) == 0 );

        Debug.Log( ( pd + "   -------   " + Application.loadedLevelName) );
    }
}

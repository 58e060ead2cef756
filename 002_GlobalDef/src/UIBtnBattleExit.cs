/*
 * Sets the exit button label to the BATTLE_UI_ENDLESS_EXIT text in Endless and PVP levels; other
 * levels keep the label as authored.
 */
using UnityEngine;

public class UIBtnBattleExit : MonoBehaviour {

    public UILabel labDesc;
    // Use this for initialization
    void Start()
    {
        if( labDesc )
        {
            if( LevelData.levelType == GlobalDef.LevelType.Endless )
            {
                labDesc.text = TextDataManager.GetText("BATTLE_UI_ENDLESS_EXIT");
            }
            else if( LevelData.IsPVPMode )
            {
                labDesc.text = TextDataManager.GetText( "BATTLE_UI_ENDLESS_EXIT" );
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

}

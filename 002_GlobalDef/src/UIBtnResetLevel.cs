/*
 * Retry button that charges the current dungeon's stamina cost and then reloads the game scene.
 */
using UnityEngine;

public class UIBtnResetLevel : MonoBehaviour {

    public UIWidgetColorCtrl uiButton;

    void Start()
    {
        // The button is tinted at start when stamina is short; the tint is not updated afterwards.
        if(!UserData.instance.CanSubStamina(DungeonItem.GetData(LevelData.curDungeonId).energy))
        {
            if (uiButton)
                uiButton.SetColor(true);
        }
    }

    public void OnClick()
    {
        

		// Without enough stamina the click returns without charging anything or changing the
		// scene.
		if(UserData.instance.CanSubStamina(DungeonItem.GetData(LevelData.curDungeonId).energy))
		{
            UserData.instance.subMoney(GlobalDef.MoneyType.STAMINA, DungeonItem.GetData(LevelData.curDungeonId).energy);
		}
		else
		{
			return;
		}

		SceneCtrl.ToGame();
	}
}

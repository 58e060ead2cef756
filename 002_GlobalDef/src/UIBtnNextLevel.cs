/*
 * Next-level button. Start hides it for special dungeons and otherwise calls SetColor(true) on
 * uiButton in several cases. OnClick advances to the next dungeon id, charges its stamina and
 * loads the game scene.
 */
using UnityEngine;

public class UIBtnNextLevel : MonoBehaviour
{
    /// <summary>
    /// 按钮显示控制
    /// </summary>
    public UIWidgetColorCtrl uiButton;
    void Start()
    {
        if( DungeonDataManager.instance.IsCurDungeonSpecial() )
        {
            SafeGameObject.SetActiveSafe( gameObject, false );
            return;
        }

        if( LevelData.curDungeonId == 360100 )
        {
            uiButton.SetColor( true );
            return;
        }   

        if( LevelData.curDungeonId >= 360300 || !MonoInstancePool.getInstance<GuideLocalData>().closeGuide )
        {
            uiButton.SetColor( true );
            return;
        }

        // Checks the stamina cost of the following dungeon, curDungeonId + 1, which OnClick would
        // load.
        if( !UserData.instance.CanSubStamina( DungeonItem.GetData( LevelData.curDungeonId + 1 ).energy ) )
        {
            uiButton.SetColor( true );
            return;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        // The id is incremented before the lookup, so energy and SetData refer to the new dungeon.
        LevelData.curDungeonId++;

        if( DungeonItem.GetData( LevelData.curDungeonId ).energy > 0 )
        {
            UserData.instance.subMoney( GlobalDef.MoneyType.STAMINA , DungeonItem.GetData( LevelData.curDungeonId ).energy );
        }

        LevelData.SetData( LevelData.curDungeonId , 1 );
        SceneCtrl.ToGame();
    }
}

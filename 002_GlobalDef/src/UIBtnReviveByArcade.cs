/*
 * Enables the revive button only while at least 1 MONEY_JIEJI is held, checked on every enable;
 * clicking asks UIBattleManager to revive.
 */
using UnityEngine;

public class UIBtnReviveByArcade : MonoBehaviour {
    [SerializeField]
    UIButton widgetCtrl;

    void OnEnable()
    {
        if( widgetCtrl )
        {
            if( DataTools.HasMoney( GlobalDef.MoneyType.MONEY_JIEJI, 1 ) )
            {
                widgetCtrl.isEnabled = true;
            }
            else
            {
                widgetCtrl.isEnabled = false;
            }
        }
    }

	void OnClick()
    {
        UIBattleManager.instance.ReviveForArcade();
    }
}

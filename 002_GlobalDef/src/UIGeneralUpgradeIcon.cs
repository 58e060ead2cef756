/*
 * Sacrifice slot icon; a click clears that slot's selection through CancelHero(index).
 */
using UnityEngine;

public class UIGeneralUpgradeIcon : MonoBehaviour
{
    public UIGeneralUpgrade uiUpgrade;
    public int index;

    void OnClick()
    {
        if (uiUpgrade != null)
        {
            uiUpgrade.CancelHero(index);
        }
    }
	
}

/*
 * Fills the revive dialog. Show writes the price tip, and ShowTime writes the remaining time
 * either as plain seconds or as mm:ss, depending on isCountDownTime.
 */
using UnityEngine;

public class UIReviveBase : MonoBehaviour
{
    [SerializeField]
    UILabel labTime;

    [SerializeField]
    UILabel tip;

    [SerializeField]
    bool isCountDownTime = false;
    public void Show( int cost )
    {
        if( tip )
        {
            int kindKey = ShopManager.instance.GetShopKind();
            // Shop kind 1 shows the diamond tip with cost inserted; other kinds use GetPriceText.
            if( kindKey == 1 )
            {
                tip.text = string.Format( TextDataManager.GetText( "BATTLE_REVIVE_TIP_DIAMOND" ) , cost );
            }
            else
            {
                tip.text = TextDataManager.GetPriceText( string.Empty, 0, "BATTLE_REVIVE_TIP" );
            }
        }
    }

    public void ShowTime( int curTime )
    {
        if( labTime )
        {
            if( isCountDownTime )
            {
                labTime.text = string.Empty + curTime;
            }
            else
            {
                System.TimeSpan ts = new System.TimeSpan( 0 , 0 , Mathf.CeilToInt( curTime ) );
                // E.g. 75 becomes "00:01:15", shown as "01:15".
                labTime.text = ts.ToString().Substring( 3 );
            }
        }
    }
}

/*
 * Fills one award slot: the sprite from GlobalFunc.GetIconByType, the count as "X" followed by the
 * number, and the taken marker. Any unassigned reference is skipped.
 */
using UnityEngine;

public class UICollectionAwardItem : MonoBehaviour {
	[SerializeField] private UISprite icon;
	[SerializeField] private UILabel num;
	[SerializeField] private GameObject objTaken;

	public void UpdateUI(int _type, int _templateID, int _num, bool bTaken) {
		if( icon ) {
			icon.spriteName = GlobalFunc.GetIconByType(_type, _templateID);
		}
		if( num ) {
			num.text = "X" + _num;
		}
		if( objTaken ) {
			SafeGameObject.SetActiveSafe(objTaken, bTaken);
		}
	}
}

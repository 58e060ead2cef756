// One reward slot of the VIP screen.
using UnityEngine;

public class VipItem : MonoBehaviour
{
	public UISprite Icon;
	public UILabel Name_1;
	public UILabel Price;
}

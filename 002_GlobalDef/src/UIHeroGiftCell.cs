using UnityEngine;

/// <summary>
/// Gift reward cell showing an icon, a name and a count.
/// </summary>
public class UIHeroGiftCell : UIBaseGiftCell
{

		public UISprite Icon;
		public UILabel Name;
		public UILabel Count;

		// Use this for initialization
		void Start ()
		{

		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public override void UpdateUI (A_Gift gift)
		{
				Icon.spriteName = gift.GetIcon (); 
				Name.text = gift.GetName (); 

				// Shown as "X" plus the count, e.g. 5 gives "X5".
				Count.text = "X" + gift.itemCount;
		}


}

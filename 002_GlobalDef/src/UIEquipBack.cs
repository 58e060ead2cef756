using UnityEngine;

/// <summary>
/// Shop back panel with no behaviour beyond UIBaseShopBack.
/// </summary>
public class UIEquipBack : UIBaseShopBack 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void UIUpdate()
	{
		
	}
}

/*
 * Keeps the card button's new marker in step with the shared card state. While enabled it requests
 * card info at once and every 300 s. Update changes the marker only when the dirty flag is set,
 * and clears the flag.
 */
using UnityEngine;

public class UIDiamondCardButton : MonoBehaviour
{
	[SerializeField] private GameObject newObj;
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	void OnEnable()
	{
		InvokeRepeating("UpdateCardState", 0f, 300f);
	}
	
	void OnDisable()
	{
		CancelInvoke("UpdateCardState");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(DiamondCardManager.instance.bBtnDirty)
		{
			DiamondCardManager.instance.bBtnDirty = false;
			
			bool bFlag = DiamondCardManager.instance.HasNew();
			if(newObj)
			{
				SafeGameObject.SetActiveSafe(newObj, bFlag);
			}
		}
	}
	
	private void UpdateCardState()
	{
		HttpMsgHandler.SendGetDiamondCardInfoReq();
	}
	
	public void OnClick()
	{
		HttpMsgHandler.SendGetDiamondCardInfoReq();
		DiamondCardManager.instance.bOpenUI = true;
	}
}

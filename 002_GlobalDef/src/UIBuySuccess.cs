/*
 * Shows a purchase or reward result as a grid of item tiles inside a resizable frame, then fades
 * the panel in. Each UpdateUI overload fills a pool of tiles cloned from the Item template and
 * places them with one of two layout functions. It also staggers each tile's Delay and restarts
 * the fade and close delay through ResetActions. Tiles are reused between calls and only ever
 * added, so a later call with fewer entries just hides the extras. A callback given to the first
 * two overloads is stored and fired when the panel is disabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIBuySuccess : MonoBehaviour
{
	public GameObject Item;
	public UILabel GiftTips;
	public UIAtlas[] atlasArr;
	/// <summary>
	/// Pool of tiles parented under this panel. Index i holds the tile named "item"+i, and extras
	/// left from earlier, larger calls stay hidden.
	/// </summary>
	private List<GameObject> Items = new List<GameObject>();
	public UISprite ItemArea;
	public TweenAlpha ActionAlpha;
	public Delay CloseDelay;
	public GameObject[] vipInfo;
	
	public UIShowSuccessWindow.TriggerOnPanelDisable OnBuySuccessDisable;
	
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnEnable()
	{
	}
	
	/// <summary>
	/// Fires the callback stored by the last overload that set it. The overload taking info strings
	/// leaves the previous callback in place.
	/// </summary>
	void OnDisable()
	{
		if(OnBuySuccessDisable != null)
		{
			OnBuySuccessDisable();
		}
	}
	
	public void UpdateUI(int[] shopItemIds, UIShowSuccessWindow.TriggerOnPanelDisable del = null)
	{
		// An empty id list returns before anything changes, so the previous tiles stay visible.
		if(shopItemIds.Length == 0)
		{
			return;
		}
		
		int objTotalCount = shopItemIds.Length;
		int itemCount = Items.Count;
		
		// Hides every pooled tile first; the loop below re-enables only the first objTotalCount of
		// them.
		for(int i = 0; i < itemCount; i++)
		{
			SafeGameObject.SetActiveSafe(Items[i], false);
		}
		
		for(int i = 0; i < objTotalCount; i++)
		{
			if(i < itemCount)
			{
				SafeGameObject.SetActiveSafe(Items[i], true);
				Items[i].GetComponent<UIBuySuccessItem>().UpdateUI(shopItemIds[i]);
				Items[i].transform.localPosition = computePosition(objTotalCount, i);	
				// Tiles appear one after another: 0.5 s for the first, then 0.2 s more per tile,
				// giving 0.5, 0.7 and 0.9 for three.
				Items[i].GetComponent<Delay>().delayTime = 0.5f + i *0.2f;
			}
			else
			{
				// When the pool is short, a new tile is cloned and appended, which keeps its list
				// index equal to i.
				GameObject go = (GameObject)Instantiate(Item, Vector3.zero,Quaternion.identity);
				Transform obj = go.transform;
				go.name = "item" + i;
				obj.parent = this.transform;
				obj.localScale = Vector3.one;
				obj.localPosition = computePosition(objTotalCount, i);
				
				go.GetComponent<UIBuySuccessItem>().UpdateUI(shopItemIds[i]);
				go.GetComponent<Delay>().delayTime = 0.5f + i *0.2f;
				SafeGameObject.SetActiveSafe(go, true);
				Items.Add(go);
			}
		}
		
		computeAreaSize(objTotalCount);
		OnBuySuccessDisable = del;
		
		ResetActions(objTotalCount);
	}
	
	/// <summary>
	/// Centres tiles on x with 150 units between neighbours. Up to four share one row at y 0, so
	/// three give x -150, 0, 150. Above four, the smaller half goes on a row at y 100 and the rest
	/// on a row at y -100, so five give x -75, 75 above and x -150, 0, 150 below.
	/// </summary>
	Vector3 computePosition(int num,int index)
	{
		float posX = 0.0f;
		float posY = 0.0f;
		float board = 75.0f;
		float offsetY = 50.0f * 2.0f;
		if(num <= 4)
		{
			posX = (1-num)* board + 2 * board * index; 
		}
		else
		{
			int topNum = (int)(num/2);
			int botNum = num - topNum;
			if(index < topNum)
			{
				posX = (1-topNum)* board + 2 * board * index; 
				posY += offsetY;
			}
			else
			{
				posX = (1-botNum)* board + 2 * board * (index - topNum); 
				posY += -offsetY;
			}
		}
		return new Vector3(posX,posY);
	}
	
	/// <summary>
	/// Uses the same centring with 200-unit spacing and one row at y 93 for up to five tiles. For
	/// more, the rows sit at y 193 and y -7, so six give x -200, 0, 200 on each.
	/// </summary>
	Vector3 computePositionII(int num,int index)
	{
		float posX = 0.0f;
		float posY = 93.0f;
		float board = 100.0f;
		float offsetY = 50.0f * 2.0f;
		if(num <= 5)
		{
			posX = (1-num)* board + 2 * board * index; 
		}
		else
		{
			int topNum = (int)(num/2);
			int botNum = num - topNum;
			if(index < topNum)
			{
				posX = (1-topNum)* board + 2 * board * index; 
				posY += offsetY;
			}
			else
			{
				posX = (1-botNum)* board + 2 * board * (index - topNum); 
				posY += -offsetY;
			}
		}
		return new Vector3(posX,posY);
	}
	
	/// <summary>
	/// Height is 364 for up to four tiles and 574 above four. Width is 682 instead of 512 when the
	/// count is a multiple of four or exactly seven, so zero also gives 682. The frame is raised by
	/// half its height plus 20, so a height of 364 puts it at y 202.
	/// </summary>
	public void computeAreaSize(int length)
	{
		int width = 512;
		int height = 1;
		if(length > 4)
		{
			height = 574;
		}
		else
		{
			height = 364;
		}
		
		if(length%4 == 0 || length == 7)
		{
			width = 682;
		}
		ItemArea.SetDimensions(width,height);
		ItemArea.transform.localPosition = new Vector3(0.0f,(height/2.0f +20.0f));
	}
	
	public void UpdateUI(SuccessItem[] Awards, UIShowSuccessWindow.TriggerOnPanelDisable del = null)
	{
		int objTotalCount = Awards.Length;
		int itemCount = Items.Count;
		
		for(int i = 0; i < itemCount; i++)
		{
			SafeGameObject.SetActiveSafe(Items[i], false);
		}
		
		for(int i = 0; i < objTotalCount; i++)
		{
			if(i < itemCount)
			{
				SafeGameObject.SetActiveSafe(Items[i], true);
				Items[i].GetComponent<UIBuySuccessItem>().UpdateUI(Awards[i].icon, Awards[i].name, Awards[i].count,atlasArr[(int)Awards[i].type]);
				Items[i].transform.localPosition = computePosition(objTotalCount, i);
				Items[i].GetComponent<Delay>().delayTime = 0.5f + i *0.2f;
			}
			else
			{
				GameObject go = (GameObject)Instantiate(Item, Vector3.zero,Quaternion.identity);
				Transform obj = go.transform;
				go.name = "item" + i;
				obj.parent = this.transform;
				obj.localScale = Vector3.one;
				obj.localPosition = computePosition(objTotalCount, i);
				go.GetComponent<UIBuySuccessItem>().UpdateUI(Awards[i].icon, Awards[i].name, Awards[i].count,atlasArr[(int)Awards[i].type]);
				go.GetComponent<Delay>().delayTime = 0.5f + i *0.2f;
				SafeGameObject.SetActiveSafe(go, true);
				Items.Add(go);
			}
		}
		
		computeAreaSize(objTotalCount);
		OnBuySuccessDisable = del;
		
		ResetActions(objTotalCount);
	}
	
	
	/// <summary>
	/// Also fills the info rows. It lays tiles out with computePositionII and leaves the frame size
	/// and the disable callback unchanged.
	/// </summary>
	public void UpdateUI(SuccessItem[] Awards,string[] info)
	{
		for(int i =0; i < vipInfo.Length; i++)
		{
			SafeGameObject.SetActiveSafe(vipInfo[i], false);
		}
		
		int objTotalCount = Awards.Length;
		int itemCount = Items.Count;
		
		for(int i = 0; i < itemCount; i++)
		{
			SafeGameObject.SetActiveSafe(Items[i], false);
		}
		
		for(int i = 0; i < objTotalCount; i++)
		{
			if(i < itemCount)
			{
				SafeGameObject.SetActiveSafe(Items[i], true);
				Items[i].GetComponent<UIBuySuccessItem>().UpdateUI(Awards[i].icon, Awards[i].name, Awards[i].count,atlasArr[(int)Awards[i].type]);
				Items[i].transform.localPosition = computePositionII(objTotalCount, i);
				Items[i].GetComponent<Delay>().delayTime = 0.5f + i *0.2f;
			}
			else
			{
				GameObject go = (GameObject)Instantiate(Item, Vector3.zero,Quaternion.identity);
				Transform obj = go.transform;
				go.name = "item" + i;
				obj.parent = this.transform;
				obj.localScale = Vector3.one;
				obj.localPosition = computePositionII(objTotalCount, i);
				go.GetComponent<UIBuySuccessItem>().UpdateUI(Awards[i].icon, Awards[i].name, Awards[i].count,atlasArr[(int)Awards[i].type]);
				go.GetComponent<Delay>().delayTime = 0.5f + i *0.2f;
				SafeGameObject.SetActiveSafe(go, true);
				Items.Add(go);
			}
		}
		
		for(int i = 0; i < info.Length;i++)
		{
			UILabel vipInfoText = vipInfo[i].transform.FindChild("Label").GetComponent<UILabel>();
			// A string equal to "0" ends the list, so that row and every later one stay hidden.
			if(info[i].CompareTo("0") == 0)
			{
				break;
			}
			vipInfoText.text = info[i];
			SafeGameObject.SetActiveSafe(vipInfo[i],true);
		}

		
		ResetActions(objTotalCount);
	}
	
	public void ShowGiftTips(bool bShow)
	{
		SafeGameObject.SetActiveSafe(GiftTips.gameObject, bShow);
	}
	
	public void ResetActions(int itemCount)
	{
		ActionAlpha.from = 0.0f;
		ActionAlpha.to = 1.0f;
		ActionAlpha.duration = 0.50f;
		ActionAlpha.ResetToBeginning();
		ActionAlpha.PlayForward();
		
		// Equals the last tile's delay for any count, e.g. 0.3 + 3 * 0.2 = 0.9 s for three tiles.
		CloseDelay.delayTime = 0.3f + itemCount * 0.2f;
	}
	
	public void ShowImmediately()
	{
		// Does nothing while the panel is inactive.
		if(!this.gameObject.activeSelf)
		{
			return;
		}
		foreach(GameObject obj in Items)
		{
			obj.GetComponent<Delay>().CancelDelay();
		}
		CloseDelay.CancelDelay();
	}
}

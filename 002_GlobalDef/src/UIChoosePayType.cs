/*
 * Lays out a pooled set of pay-type icons cloned from a template and resizes their frame to fit.
 * Show activates the window before calling UpdateUI. Start builds a single default icon only if no
 * UpdateUI call came first, which uiBuilt records.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIChoosePayType : MonoBehaviour
{
	public GameObject Icon;
	public UISprite IconArea;
	public Transform IconParent;
	
	public int itemId { get; set; }
	
	private List<GameObject> Icons = new List<GameObject>();
	
	private bool uiBuilt = false;
	
	
	/// <summary>
	/// Shows one default entry when first started, unless entries were already shown.
	/// </summary>
	void Start()
	{
		if(uiBuilt)
		{
			return;
		}
		int[] typelist = {1};
		UpdateUI(typelist);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	public void Show(int[] typeList)
	{
		if(!this.gameObject.activeSelf)
		{
			SafeGameObject.SetActiveSafe(this.gameObject,true);
		}
		UpdateUI(typeList);
	}
	
	public void UpdateUI(int[] typeArray)
	{
		uiBuilt = true;
		int typeNum = typeArray.Length;
		int iconCount = Icons.Count;
		
		for(int i = 0; i < iconCount; i++)
		{
			SafeGameObject.SetActiveSafe(Icons[i], false);
		}
		
		for(int i = 0; i < typeNum; i++)
		{
			if(i < iconCount)
			{
				Icons[i].transform.localPosition = computePosition(i,typeNum);
				SafeGameObject.SetActiveSafe(Icons[i], true);
			}
			else
			{
				GameObject go = (GameObject)Instantiate(Icon, Vector3.zero,Quaternion.identity);
				Transform obj = go.transform;
				obj.parent = IconParent;
				obj.localPosition = computePosition(i,typeNum);
				obj.localScale = Vector3.one;
				SafeGameObject.SetActiveSafe(go, true);
				Icons.Add(go);
			}
		}
		resizeArea(typeNum);
	}
	
	void resizeArea(int count)
	{
		if(count == 1)
		{
			count = 2;
		}
		// A count of one is sized as two. Above four, there are two rows and the column count is
		// half the count rounded up, so five give 3*180+50 = 590 wide by 2*200+34 = 434 high.
		int width = count > 4 ? count - (int)(count/2.0f) : count;
		int row = count > 4 ? 2:1;
		
		IconArea.SetDimensions(width*180 + 50, 200 * row + 34);
	}
	
	Vector3 computePosition(int index, int count)
	{
		float posX = 0.0f;
		float posY = 10.0f;
		float board = 90.0f;
		float offsetY = 90.0f;
		if(count <= 4)
		{
			posX = (1-count)* board + 2 * board * index; 
		}
		else
		{
			int topNum = (int)(count/2);
			int botNum = count - topNum;
			// Above four icons, the first half rounded up goes on the upper row at y 100 and the
			// rest on a row at y -80. Both rows start from the upper row's left edge, so five give
			// x -180, 0, 180 above and x -180, 0 below.
			if(index < botNum)
			{
				posX = (1-botNum)* board + 2 * board * index; 
				posY += offsetY;
			}
			else
			{
				posX = (1-botNum)* board + 2 * board * (index - botNum); 
				posY += -offsetY;
			}
		}
		return new Vector3(posX,posY);
	}
}

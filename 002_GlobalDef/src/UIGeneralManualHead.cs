/*
 * Holds one portrait entry of the manual grid. SetData only stores the hero template id, and Show
 * and Hide switch the entry's GameObject on and off so the list can reuse it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 图鉴头像, 每个item的组成
/// </summary>
public class UIGeneralManualHead : MonoBehaviour {
	
	public UILabel name; //< 名字
	public UISprite icon; // 图标头像
	public UIGrid starGrid;//< 星级
    public GameObject unknownStar; //< 未知星星
    public GameObject unknownIcon;   //< 未知图标
    public UILabel damageExlbl;  //< 增驻
    private int m_templateID; //< 将领的模板编号
	public List<GameObject> starLst = new List<GameObject>();
	
	public void SetData(int _id)
	{
		m_templateID = _id;
	}
	
	public void Show()
	{
		SafeGameObject.SetActiveSafe (gameObject, true);
	}
	
	public void Hide()
	{
		SafeGameObject.SetActiveSafe(gameObject, false);
	}
}

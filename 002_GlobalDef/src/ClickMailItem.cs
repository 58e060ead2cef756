/*
 * Row click handler that opens the mail whose id loadItem stored in index.
 */
using UnityEngine;

public class ClickMailItem : MonoBehaviour {
	
	public int index;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick(){
		MailManager.Instance.showContent(index);
	}
}

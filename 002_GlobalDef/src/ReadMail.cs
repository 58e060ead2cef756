/*
 * Click handler that passes this button's mail id to MailManager.readMail; showContent assigns
 * mailIndex.
 */
using UnityEngine;

public class ReadMail : MonoBehaviour {
	
	public int mailIndex;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick(){
		MailManager.Instance.readMail(mailIndex);
	}
}

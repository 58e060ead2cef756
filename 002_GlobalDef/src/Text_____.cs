/*
 * Testing behaviour: it counts elapsed time in two ways, logs when its string list is replaced,
 * and has helpers that grant rewards and end a level. They also log the user token and send a
 * plunder-end message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Text_____ : MonoBehaviour {
	public FloatLerp.Element element;
	public float time1 = 0;
	public float time2 = 0;
	public List<string> strList = new List<string>();
	public List<string> list {
		get{ return strList; }
		// Logs only when given a different list object; reassigning the same list is silent.
		set {
			if(value != strList){
				strList = value;
				Debug.Log(" -------------change----");
			}
		}
	}
	public int score = 101;
	public bool win = true;
	public int sqrtParam = 1000000;
	public float rotateY = 45;

	void Start(){
		StartCoroutine (CountTime2());
	}
	void Update () {
		// Counts frames through Update, while CountTime2 counts the same time through a coroutine.
		time1 += Time.deltaTime;
	}

	IEnumerator CountTime2(){
		while (true) {
			// Yields first, so the coroutine adds its first frame one frame later than Update.
			yield return null;
			time2 += Time.deltaTime;
		}
	}

	void KMDebug () {
		List<HeroItem> list = LieutCardManager.instance.showList;
		for (int i = 0; i < list.Count; i++) {
			// Logs the list size once for each entry whose template id is 0.
			if((int)list[i].templateID == 0){
				Debug.Log("id is 0 " + list.Count);
			}
		}
	}


	void InvokeCombo() {
	}

	void Over() {
		// Grants 100 diamonds, 100 gold and one item of 650002, then ends the level by the win
		// flag.
		LevelDataManager.instance.firstDiamond += 100;
		LevelDataManager.instance.firstGold += 100;
		LevelDataManager.instance.AddEquipment(650002, 1);

		if (win) {
			GameCtrl.instance.GameWin(0.1f);
		} else {
			GameCtrl.instance.GameLose(0.1f);
		}
	}

	void DeubgStep (int cur, int max) {
		Debug.Log(" cur step is " + cur);
	}

	void KMEditor () {
		UnityEngine.Debug.Log(UserData.instance.token);
		// Sends the plunder end with true after logging the token.
		HttpMsgHandler.SendPlunderEnd(true);
		UnityEngine.Debug.Log("send!!!");
	} 
}

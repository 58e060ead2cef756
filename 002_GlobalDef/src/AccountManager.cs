/*
 * Keeps one instance of each UI window prefab under the Parent panel, keyed by prefab name, and
 * opens or closes them on request. show toggles a window: it instantiates the matching prefab on
 * first use, and otherwise flips the cached instance's active state. It pushes newly shown windows
 * onto a history stack and pops the stack when one is hidden. The static instance, set in Awake,
 * is how the account panels reach it. On enable the stack is rebuilt, and the manager may switch
 * itself off depending on GlobalData.accountSwitch and, in the demo scene, on whether a local
 * account exists.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

public class AccountManager : MonoBehaviour {
    //单例
    public static AccountManager instance;
	public UIPanel Parent;
	public Transform[] UIPrefabs;	
	private float tempTestTime;
	private float testTime = 1.0f;
	    
	private MainMenuManager menu;
	
	/// <summary>
	/// History of the windows opened with record true. It is recreated in OnEnable, so it starts
	/// empty each time this object is enabled.
	/// </summary>
	private Stack<Transform> uiStateStack;
	
	/// <summary>
	/// Maps a prefab name, without the (Clone) suffix Unity gives instances, to its instantiated
	/// window.
	/// </summary>
	private Dictionary<string, Transform> dict = new Dictionary<string,Transform>();
	
    void Awake()
    {
        instance = this;
    }

	// Use this for initialization
	void Start () {
	}	
		
	public void AccountSwitch(bool _switch){
		if(this.transform != null)
		{
			SafeGameObject.SetActiveSafe(this.transform.gameObject,_switch);
		}
	}
	
	void OnEnable()
	{
		menu = (MainMenuManager)FindObjectOfType(typeof(MainMenuManager));
		
		uiStateStack = new Stack<Transform>();	
		
		if(GlobalData.accountSwitch == false){
			SafeGameObject.SetActiveSafe(this.transform.gameObject,false);
			return ;
		}
		
		if(Application.loadedLevelName == "DemoMainScene"){
			if(LocalData.instance().existLocalAccount() == false){
				SafeGameObject.SetActiveSafe(this.transform.gameObject,false);
			}
		}
		
	}
	
	void OnDisable()
	{
	}
	
	// Update is called once per frame
	void Update () {

		// Accumulates frame time and calls checkMainMenuEffect about once per testTime (1.0)
		// seconds. Resetting to 0 drops any overshoot, so 1.02 s becomes 0.
		tempTestTime += Time.deltaTime;
		if(tempTestTime >=testTime)
		{
			tempTestTime = 0;
			checkMainMenuEffect();
		}

	}
	

	
	/// <summary>
	/// Picks AccountUnlock when LocalData reports a stored account, and Account otherwise. Because
	/// show toggles, calling this while that window is open closes it.
	/// </summary>
	public void showAccount(){
		string prefabName = string.Empty;
		
		if(LocalData.instance().existLocalAccount()){
			prefabName = "AccountUnlock";
		}else{
			prefabName = "Account";	
		}
		Debug.Log("showAccount:"+prefabName);
		show(prefabName);
	}
	
	public void showUnlock(){
		if(LocalData.instance().existLocalAccount()){
			string prefabName = string.Empty;
			prefabName = "AccountUnlock";	
			show(prefabName);
		}
	}	
	
	
	public void clearUIStackState(){
		uiStateStack.Clear();
	}
	
	public void checkMainMenuEffect(){
	}
	
	
	/// <summary>
	/// Pre-creates hidden instances of every non-null prefab not yet in dict, so a later show only
	/// flips them active.
	/// </summary>
	public void initPrefabs()
	{
		for(int i =0;i<this.UIPrefabs.Length;++i){
			if(UIPrefabs[i] == null){
				continue;
			}
			if(dict.ContainsKey(UIPrefabs[i].name)){
				continue;
			}

			Debug.Log(UIPrefabs[i].name);
						
			Transform window = Instantiate(UIPrefabs[i],new Vector3(0,0,0),Quaternion.identity) as Transform;
			window.parent = Parent.transform;
			window.transform.localPosition = Vector3.zero;
			window.transform.localScale = Vector3.one;			
			
			dict.Add(UIPrefabs[i].name,window);
			SafeGameObject.SetActiveSafe(window.gameObject,false);
		}
	}
	
	public Transform show(string prefabName,bool record = true)
	{	
		if(dict.ContainsKey(prefabName)){

			// FightNum is never toggled here; the cached instance is returned unchanged.
			if(string.Compare(prefabName, "FightNum") == 0){
				return dict[prefabName];
			}
			
			if(dict[prefabName].gameObject.activeSelf){
				SafeGameObject.SetActiveSafe(dict[prefabName].gameObject,false);
				if(record){
					// popSelf removes whatever is on top of the stack, which is not necessarily
					// this window.
					popSelf();
				}
				return dict[prefabName];
			}else{
				SafeGameObject.SetActiveSafe(dict[prefabName].gameObject,true);
				if(record){
					uiStateStack.Push(dict[prefabName]);
				}
				return dict[prefabName];
			}
		}else{
			// For a window not cached yet, the first prefab whose name matches exactly is
			// instantiated, shown and cached. No match falls through to the error log and a null
			// return.
			for(int i =0;i<this.UIPrefabs.Length;++i){
				if(UIPrefabs[i] != null && string.Compare(prefabName, UIPrefabs[i].name) == 0){
					Transform window = Instantiate(UIPrefabs[i],new Vector3(0,0,0),Quaternion.identity) as Transform;
					window.parent = Parent.transform;
					window.transform.localPosition = Vector3.zero;
					window.transform.localScale = Vector3.one;
					
					SafeGameObject.SetActiveSafe(window.gameObject,true);
					dict.Add(UIPrefabs[i].name,window);
					if(record){
						uiStateStack.Push(window);
					}
					return window;
				}
			}
		}
		Debuger.LogError("have not this Window: "+ prefabName);
		return null;
	}

	public void checkUIState()
	{
		if(uiStateStack.Count <= 0){
			return ;
		}
		Transform current = uiStateStack.Pop();

		if(current != null){
			string prefabName = current.name;
			// Instances carry Unity's (Clone) suffix, so it is stripped to get the dict key. show
			// then toggles that window and re-pushes it if it was hidden.
			prefabName = prefabName.Replace("(Clone)",string.Empty);
			instance.show(prefabName);
		}
	}
	

	
	public void popSelf()
	{
		if(uiStateStack.Count <= 0){
			return ;
		}
		Transform current = uiStateStack.Pop();	
	}
	
	public void hide(string prefabName)
	{
		if(dict.ContainsKey(prefabName)){
			SafeGameObject.SetActiveSafe(dict[prefabName].gameObject,false);			
		}		
	}
	
	public bool isActive(string prefabName)
	{
		if(dict.ContainsKey(prefabName))
		{
			return dict[prefabName].gameObject.activeSelf;
		}
		return false;
	}
	
	public void hideAll()
	{
		for(int i = 0;i<dict.Count;++i){
			SafeGameObject.SetActiveSafe(dict.ElementAt(i).Value.gameObject,false);
		}
	}

	public bool isAllHide()
	{
		for(int i = 0;i<dict.Count;++i){
			if(dict.ElementAt(i).Value.gameObject.activeSelf == true){
				return false;
			}
		}
		return true;
	}

	public Transform getPanel(string prefabName)
	{
		if(dict.ContainsKey(prefabName)){
			return dict[prefabName];
		}
		return null;
	}

    public void closePanel(string prefabName)
	{
		Transform panel = getPanel(prefabName);
		if(panel){
			SafeGameObject.SetActiveSafe(panel.gameObject,false);
		}
    }
	/**
	 * for test
	 */
	public void debug()
	{
		for(int i = 0;i<UIPrefabs.Length;++i){
			Debuger.Log("name "+UIPrefabs[i].name);
		}
	}
	
	void OnApplicationPause(bool pocus)
	{
		Debuger.Log("OnApplicationPause "+pocus);
	}

    void OnApplicationFocus(bool focus)
    {
		Debuger.Log("OnApplicationFocus: "+focus);
    }
	
    void OnApplicationQuit(){
		GlobalData.bAppQuit = true;
		Debuger.Log("OnApplicationQuit: ");
	}
}

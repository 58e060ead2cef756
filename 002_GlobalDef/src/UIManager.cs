/*
 * Windows are prefabs loaded from Resources by name, parented under this object and kept in a
 * name-to-transform dictionary, so later calls reuse the same instance. Shown windows are usually
 * pushed on a stack that checkUIState and popSelf unwind. Names found among
 * AccountManager.UIPrefabs are passed whole to AccountManager for show, hide and isActive. The
 * static camera helpers switch the main and render-texture cameras off and on.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Opens each window by its prefab name (Resources "Prefab/UI/" + name) under its own object and
/// keeps the opened ones on a stack, as AccountManager does for the account windows; those it hands to AccountManager.
/// </summary>
public class UIManager : MonoBehaviour
{
	public const string ViewPath = "Prefab/UI/";

	private static UIManager s_instance;
	public static UIManager instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = MonoInstancePool.getInstance<UIManager>(false);
			}
			return s_instance;
		}
	}

	public Camera renderTextureCamera;
	private static Camera hiddenMainCamera;

	private Stack<Transform> uiStateStack = new Stack<Transform>();
	private Dictionary<string, Transform> dict = new Dictionary<string, Transform>();

	void Awake()
	{
		s_instance = this;
	}

	void OnDestroy()
	{
		if (s_instance == this)
		{
			s_instance = null;
		}
	}

	private Transform load(string wndName)
	{
		GameObject prefab = Resources.Load(ViewPath + wndName) as GameObject;
		if (prefab == null)
		{
			return null;
		}
		GameObject go = (GameObject)Instantiate(prefab, Vector3.zero, Quaternion.identity);
		go.name = wndName;
		Transform window = go.transform;
		window.parent = transform;
		window.localPosition = Vector3.zero;
		window.localScale = Vector3.one;
		// Add throws on a name already present, so show removes any stale entry before calling
		// load.
		dict.Add(wndName, window);
		return window;
	}

	// The account windows named in AccountManager.UIPrefabs are that manager's, which keeps each of them once.
	private static AccountManager accountsOf(string wndName)
	{
		AccountManager accounts = AccountManager.instance;
		// Matching is by prefab name, so a window name listed there never reaches this manager's
		// dictionary.
		if (accounts != null && accounts.UIPrefabs != null && System.Array.Exists(accounts.UIPrefabs, p => p != null && p.name == wndName))
		{
			return accounts;
		}
		return null;
	}

	/// <summary>
	/// An open window stays open (its callers ask isActive to close it); a closed one opens and is pushed.
	/// </summary>
	public Transform show(string wndName, bool record = true)
	{
		AccountManager accounts = accountsOf(wndName);
		if (accounts != null)
		{
			return accounts.show(wndName, record);
		}
		Transform window;
		if (dict.TryGetValue(wndName, out window) && window != null)
		{
			// An open window returns before the push, so repeated show calls never stack duplicate
			// entries.
			if (window.gameObject.activeSelf)
			{
				return window;
			}
			SafeGameObject.SetActiveSafe(window.gameObject, true);
		}
		else
		{
			// A destroyed window leaves an entry that compares equal to null, and it must go
			// before load adds the name again.
			dict.Remove(wndName);
			window = load(wndName);
			if (window == null)
			{
				Debuger.LogError("have not this Window: " + wndName);
				return null;
			}
			SafeGameObject.SetActiveSafe(window.gameObject, true);
		}
		// With record false the window opens without a stack entry, so checkUIState will not come
		// back to it.
		if (record)
		{
			uiStateStack.Push(window);
		}
		return window;
	}

	public void checkUIState()
	{
		if (uiStateStack.Count <= 0)
		{
			return;
		}
		// Pop removes the top entry; show pushes it again only if that window is hidden, so an
		// already open window simply drops off the stack.
		Transform current = uiStateStack.Pop();
		if (current != null)
		{
			// Stripping "(Clone)" turns an instance name back into a prefab name, for example
			// "Shop(Clone)" into "Shop"; windows from load already carry the bare name.
			show(current.name.Replace("(Clone)", string.Empty));
		}
	}

	public void popSelf()
	{
		if (uiStateStack.Count > 0)
		{
			uiStateStack.Pop();
		}
	}

	public void hide(string wndName)
	{
		AccountManager accounts = accountsOf(wndName);
		if (accounts != null)
		{
			accounts.hide(wndName);
			return;
		}
		Transform window;
		if (dict.TryGetValue(wndName, out window) && window != null)
		{
			SafeGameObject.SetActiveSafe(window.gameObject, false);
		}
	}

	public bool isActive(string wndName)
	{
		AccountManager accounts = accountsOf(wndName);
		if (accounts != null)
		{
			return accounts.isActive(wndName);
		}
		Transform window;
		return dict.TryGetValue(wndName, out window) && window != null && window.gameObject.activeSelf;
	}

	public void hideAll()
	{
		// Iterating over a copy keeps the loop valid if deactivating a window leads to the
		// dictionary being changed.
		foreach (Transform window in dict.Values.ToArray())
		{
			if (window != null)
			{
				SafeGameObject.SetActiveSafe(window.gameObject, false);
			}
		}
		if (AccountManager.instance != null)
		{
			AccountManager.instance.hideAll();
		}
	}

	public static bool IsAllHide()
	{
		if (s_instance != null)
		{
			foreach (Transform window in s_instance.dict.Values)
			{
				if (window != null && window.gameObject.activeSelf)
				{
					return false;
				}
			}
		}
		// With no AccountManager, only this manager's windows decide the result.
		return AccountManager.instance == null || AccountManager.instance.isAllHide();
	}

	public static void HideMainCamera()
	{
		Camera cam = Camera.main;
		if (cam != null)
		{
			// The disabled camera is remembered because Camera.main only finds enabled cameras, so
			// Resume could not look it up again.
			hiddenMainCamera = cam;
			cam.enabled = false;
		}
	}

	public static void ResumeMainCamera()
	{
		if (hiddenMainCamera != null)
		{
			hiddenMainCamera.enabled = true;
			hiddenMainCamera = null;
		}
	}

	public static void HideRenderTextureCamera()
	{
		if (s_instance != null && s_instance.renderTextureCamera != null)
		{
			s_instance.renderTextureCamera.enabled = false;
		}
	}

	public static void ResumeRenderTextureCamera()
	{
		if (s_instance != null && s_instance.renderTextureCamera != null)
		{
			s_instance.renderTextureCamera.enabled = true;
		}
	}
}

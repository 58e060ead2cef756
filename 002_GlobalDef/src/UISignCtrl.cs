/*
 * Each tracked transform maps to one sign instantiated under this object. LateUpdate runs after
 * objects have moved and places every sign at its target's viewport position, shifted so the
 * screen centre is zero. The flows list records which entries belong to level-flow triggers, so
 * HideSign removes only those and leaves barrack and enemy signs in place.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Battle markers: one sign (a copy of prbSign) follows each registered barrack, level-flow
/// trigger and enemy on screen until it is logged out or hidden.
/// </summary>
public class UISignCtrl : MonoBehaviour
{
	private static UISignCtrl s_instance;
	public static UISignCtrl instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = MonoInstancePool.getInstance<UISignCtrl>(false);
			}
			return s_instance;
		}
	}

	public GameObject prbSign;
	public GameObject prbEnemySign;

	private Dictionary<Transform, GameObject> signs = new Dictionary<Transform, GameObject>();
	private List<LevelFlowContinue> flows = new List<LevelFlowContinue>();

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

	void LateUpdate()
	{
		Camera cam = Camera.main;
		if (cam == null)
		{
			return;
		}
		foreach (KeyValuePair<Transform, GameObject> kv in signs)
		{
			if (kv.Key != null && kv.Value != null)
			{
				Vector3 p = cam.WorldToViewportPoint(kv.Key.position);
				// The clamp pins off-screen targets to the edge: a viewport point of (1.3, 0.5)
				// becomes (0.5, 0).
				kv.Value.transform.localPosition = new Vector3(Mathf.Clamp01(p.x) - 0.5f, Mathf.Clamp01(p.y) - 0.5f, 0f);
			}
		}
	}

	private void Add(Transform target, GameObject prefab)
	{
		// A transform is tracked only once, so a second Add for it does nothing and keeps the
		// first sign's prefab.
		if (target == null || signs.ContainsKey(target))
		{
			return;
		}
		// A null prefab still records the target, with no sign to place or destroy.
		signs.Add(target, prefab != null ? KMTools.AddGameObj(gameObject, prefab) : null);
	}

	private void Remove(Transform target)
	{
		GameObject sign;
		if (target != null && signs.TryGetValue(target, out sign))
		{
			signs.Remove(target);
			if (sign != null)
			{
				Destroy(sign);
			}
		}
	}

	public void LoginBarrack(Transform target)
	{
		Add(target, prbSign);
	}

	public void LogoutBarrack(Transform target)
	{
		Remove(target);
	}

	public void LoginFlowSign(LevelFlowContinue flow)
	{
		if (!flows.Contains(flow))
		{
			flows.Add(flow);
		}
		Add(flow.transform, prbSign);
	}

	public void LogoutFlowSign(LevelFlowContinue flow)
	{
		flows.Remove(flow);
		Remove(flow.transform);
	}

	public void HideSign()
	{
		foreach (LevelFlowContinue flow in flows)
		{
			if (flow != null)
			{
				Remove(flow.transform);
			}
		}
		flows.Clear();
	}

	public void ShowEnemySign(Transform target)
	{
		Add(target, prbEnemySign);
	}

	public void HideEnemySign(Transform target)
	{
		Remove(target);
	}
}

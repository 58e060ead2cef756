/*
 * Spawns a pooled broken-body effect where an enemy died, paints it with that enemy's texture and
 * despawns it after showTime seconds. LoadMonsterDead must have built the common pool first, since
 * EnemyDeadEffect does nothing without it. m_effects is shared by the timed removal and RemoveAll,
 * so each effect is despawned once.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PathologicalGames;

// Monster death effects: the broken body, painted with the monster's texture, spawned where it died.
public class SplitBloodManager : MonoBehaviour
{
	public static SplitBloodManager instance
	{
		get { return MonoInstancePool.getInstance<SplitBloodManager>(); }
	}

	public float showTime = 3f;
	private List<Transform> m_effects = new List<Transform>();

	// Pooled in the common pool, so a restart keeps it.
	public void LoadMonsterDead()
	{
		// A second call finds the pool already there and adds none.
		string fxName = AllStrings.FILE_HEAD_ENEMY_DESDORY;
		if (PrefabManager.Instance().ContainsByCommon(fxName))
			return;
		GameObject go = Resources.Load(AllStrings.PATH_ENEMIES + fxName) as GameObject;
		if (go == null)
		{
			Debug.LogError("could not load " + fxName);
			return;
		}
		PrefabPool objectPool = new PrefabPool(go.transform);
		// Three copies are made up front; above five idle copies, extras are culled after the
		// delay.
		objectPool.preloadAmount = 3;
		objectPool.cullDespawned = true;
		objectPool.cullAbove = 5;
		objectPool.cullDelay = 10;
		PrefabManager.Instance().CreatePrefabPoolForCommon(objectPool);
	}

	// A negative dead type leaves no body.
	public void EnemyDeadEffect(Enemy ch, int deadType, Vector3 curPos, Texture mainTex, Vector3 scale, Vector3 dir)
	{
		if (deadType < 0 || !PrefabManager.Instance().ContainsByCommon(AllStrings.FILE_HEAD_ENEMY_DESDORY))
			return;
		// A zero direction has no look rotation, so the enemy's own facing is used.
		Quaternion rot = dir != Vector3.zero ? Quaternion.LookRotation(dir) : ch.transform.rotation;
		Transform fx = PrefabManager.Instance().Spawn(AllStrings.FILE_HEAD_ENEMY_DESDORY, curPos, rot);
		if (fx == null)
			return;
		fx.localScale = scale;
		if (mainTex != null)
		{
			// Renderer.material hands back a per-renderer copy, so other bodies keep their own
			// texture.
			foreach (Renderer ren in fx.GetComponentsInChildren<Renderer>())
				ren.material.SetTexture("_MainTex", mainTex);
		}
		m_effects.Add(fx);
		StartCoroutine(RemoveLater(fx));
	}

	IEnumerator RemoveLater(Transform fx)
	{
		yield return new WaitForSeconds(showTime);
		// False once RemoveAll has cleared the effect, so it is not despawned twice.
		if (m_effects.Remove(fx))
			PrefabManager.Instance().Despawn(fx);
	}

	public void RemoveAll()
	{
		StopAllCoroutines();
		foreach (Transform fx in m_effects)
			PrefabManager.Instance().Despawn(fx);
		m_effects.Clear();
	}
}

/*
 * Keeps pools of prefab copies in two name-keyed dictionaries, scene and common, each with a root
 * transform created under this object on first use. Spawn looks a name up in the scene pools
 * first, then the common ones, and parents the copy under that pool's root. Despawn returns copies
 * the same way and destroys any copy no pool has spawned. Pools are registered through
 * CreatePrefabPoolForScene or CreatePrefabPoolForCommon, or made on the fly when a prefab
 * transform is spawned. Resources loaded by path and name are cached separately.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;

/// <summary>
/// Pools of prefab copies by prefab name. Scene pools are dropped on a level change or restart,
/// common pools only by DestroyAllPool. Both hang under this persistent object so their copies
/// outlive the loading scene.
/// </summary>
public class PrefabManager : MonoBehaviour
{
	public GameObject playerAniObj;
	public GameObject gernalAniObj;
	public GameObject gernalOldAniObj;
	public GameObject monsterAniObj;

	private Dictionary<string, PrefabPool> scenePools = new Dictionary<string, PrefabPool>();
	private Dictionary<string, PrefabPool> commonPools = new Dictionary<string, PrefabPool>();
	private Transform scenePoolRoot;
	private Transform commonPoolRoot;
	/// <summary>
	/// Keyed by path + "/" + name. An entry that reads as null is loaded again on the next request.
	/// </summary>
	private Dictionary<string, Object> resCache = new Dictionary<string, Object>();

	public static PrefabManager Instance()
	{
		return MonoInstancePool.getInstance<PrefabManager>();
	}

	public void CreatePool()
	{
		if (scenePoolRoot == null)
			scenePoolRoot = NewRoot("ScenePool");
		if (commonPoolRoot == null)
			commonPoolRoot = NewRoot("CommonPool");
	}

	Transform NewRoot(string rootName)
	{
		Transform root = new GameObject(rootName).transform;
		root.parent = transform;
		return root;
	}

	public bool ContainsByScene(string prefabName)
	{
		return scenePools.ContainsKey(prefabName);
	}

	public bool ContainsByCommon(string prefabName)
	{
		return commonPools.ContainsKey(prefabName);
	}

	public void CreatePrefabPoolForScene(PrefabPool objectPool)
	{
		CreatePool();
		AddPool(scenePools, scenePoolRoot, objectPool);
	}

	public void CreatePrefabPoolForCommon(PrefabPool objectPool)
	{
		CreatePool();
		AddPool(commonPools, commonPoolRoot, objectPool);
	}

	void AddPool(Dictionary<string, PrefabPool> pools, Transform root, PrefabPool objectPool)
	{
		// A second pool with the same name is neither added nor preloaded; the first one stays.
		if (pools.ContainsKey(objectPool.prefabName))
		{
			Debug.LogWarning("pool already exists: " + objectPool.prefabName);
			return;
		}
		pools.Add(objectPool.prefabName, objectPool);
		objectPool.Preload();
		// Preloaded copies are moved under the root of the kind of pool they joined.
		foreach (Transform inst in objectPool.despawned)
			inst.parent = root;
	}

	PrefabPool FindPool(string prefabName)
	{
		PrefabPool pool;
		// A name present in both kinds resolves to the scene pool.
		if (scenePools.TryGetValue(prefabName, out pool) || commonPools.TryGetValue(prefabName, out pool))
			return pool;
		return null;
	}

	Transform RootOf(PrefabPool pool)
	{
		// Any pool not in the common set counts as a scene pool.
		return commonPools.ContainsValue(pool) ? commonPoolRoot : scenePoolRoot;
	}

	public Transform Spawn(string prefabName)
	{
		PrefabPool pool = FindPool(prefabName);
		if (pool == null)
		{
			Debug.LogError("no pool for prefab " + prefabName);
			return null;
		}
		Transform inst = pool.Spawn();
		if (inst != null)
			inst.parent = RootOf(pool);
		return inst;
	}

	public Transform Spawn(string prefabName, Vector3 pos, Quaternion rot)
	{
		return Place(Spawn(prefabName), pos, rot);
	}

	// A prefab without a pool gets a scene pool on its first spawn.
	public Transform Spawn(Transform prefab)
	{
		if (FindPool(prefab.name) == null)
		{
			PrefabPool objectPool = new PrefabPool(prefab);
			// The new pool preloads nothing. As a scene pool, it is dropped by DestroyScenePool.
			objectPool.preloadAmount = 0;
			CreatePrefabPoolForScene(objectPool);
		}
		return Spawn(prefab.name);
	}

	public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
	{
		return Place(Spawn(prefab), pos, rot);
	}

	static Transform Place(Transform inst, Vector3 pos, Quaternion rot)
	{
		if (inst != null)
		{
			inst.position = pos;
			inst.rotation = rot;
		}
		return inst;
	}

	// A copy no pool knows is destroyed; one already despawned is left alone.
	public void Despawn(Transform inst)
	{
		if (inst == null)
			return;
		PrefabPool pool = FindPool(inst.name);
		// When the name lookup misses or that pool did not spawn this copy, every pool is scanned.
		// A copy already despawned anywhere is left alone, one spawned by some pool goes back
		// there, and an unknown one is destroyed.
		if (pool == null || !pool.spawned.Contains(inst))
		{
			pool = null;
			foreach (PrefabPool p in AllPools())
			{
				if (p.despawned.Contains(inst))
					return;
				if (p.spawned.Contains(inst))
					pool = p;
			}
		}
		if (pool == null)
		{
			Destroy(inst.gameObject);
			return;
		}
		pool.Despawn(inst);
		inst.parent = RootOf(pool);
	}

	public void DespawnAll()
	{
		foreach (PrefabPool pool in AllPools())
		{
			// Entries for destroyed objects are removed first. A copy of the list is walked
			// because Despawn changes it.
			pool.spawned.RemoveAll(t => t == null);
			foreach (Transform inst in pool.spawned.ToArray())
			{
				pool.Despawn(inst);
				inst.parent = RootOf(pool);
			}
		}
	}

	List<PrefabPool> AllPools()
	{
		List<PrefabPool> all = new List<PrefabPool>(scenePools.Values);
		all.AddRange(commonPools.Values);
		return all;
	}

	public void DestroyScenePool()
	{
		// Common pools survive this; only DestroyAllPool clears them.
		foreach (PrefabPool pool in scenePools.Values)
			pool.DestroyInstances();
		scenePools.Clear();
	}

	public void DestroyAllPool()
	{
		DestroyScenePool();
		foreach (PrefabPool pool in commonPools.Values)
			pool.DestroyInstances();
		commonPools.Clear();
	}

	public GameObject GetPrefab(string path, string prefabName)
	{
		return LoadRes(path, prefabName, typeof(GameObject)) as GameObject;
	}

	public Material GetMaterial(string path, string materialName)
	{
		return LoadRes(path, materialName, typeof(Material)) as Material;
	}

	public Texture GetTexture(string path, string textureName)
	{
		return LoadRes(path, textureName, typeof(Texture)) as Texture;
	}

	Object LoadRes(string path, string resName, System.Type type)
	{
		string key = path + "/" + resName;
		Object res;
		if (!resCache.TryGetValue(key, out res) || res == null)
		{
			res = Resources.Load(key, type);
			if (res == null)
				Debug.LogError("could not load " + key);
			resCache[key] = res;
		}
		return res;
	}
}

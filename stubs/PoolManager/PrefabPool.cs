// Stand-in for PoolManager's PrefabPool: the copies of one prefab, spawned (active) or despawned (inactive, kept for reuse).
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class PrefabPool
	{
		public Transform prefab;
		public int preloadAmount = 1;
		public bool preloadTime = false;
		public int preloadFrames = 2;
		public float preloadDelay = 0;
		public bool limitInstances = false;
		public int limitAmount = 100;
		public bool limitFIFO = false;
		// Culling settings are kept as given; despawned copies are not culled.
		public bool cullDespawned = false;
		public int cullAbove = 50;
		public int cullDelay = 60;
		public int cullMaxPerPass = 5;

		public readonly List<Transform> spawned = new List<Transform>();
		public readonly List<Transform> despawned = new List<Transform>();

		public PrefabPool(Transform prefab)
		{
			this.prefab = prefab;
		}

		public string prefabName
		{
			get { return prefab.name; }
		}

		// Makes the preloadAmount copies at once (the preload timing settings are not followed).
		public void Preload()
		{
			while (spawned.Count + despawned.Count < preloadAmount)
			{
				Transform copy = NewInstance();
				copy.gameObject.SetActive(false);
				despawned.Add(copy);
			}
		}

		// A despawned copy if one is left, else a new one; at the limit, the oldest spawned copy with limitFIFO, else null.
		public Transform Spawn()
		{
			Transform inst;
			if (despawned.Count > 0)
			{
				inst = despawned[0];
				despawned.RemoveAt(0);
			}
			else if (limitInstances && spawned.Count >= limitAmount)
			{
				if (!limitFIFO || spawned.Count == 0)
					return null;
				inst = spawned[0];
				spawned.RemoveAt(0);
				inst.gameObject.SetActive(false);
			}
			else
			{
				inst = NewInstance();
			}
			spawned.Add(inst);
			inst.gameObject.SetActive(true);
			return inst;
		}

		public bool Despawn(Transform inst)
		{
			if (!spawned.Remove(inst))
				return false;
			inst.gameObject.SetActive(false);
			despawned.Add(inst);
			return true;
		}

		public void DestroyInstances()
		{
			foreach (Transform inst in spawned)
				if (inst != null)
					Object.Destroy(inst.gameObject);
			foreach (Transform inst in despawned)
				if (inst != null)
					Object.Destroy(inst.gameObject);
			spawned.Clear();
			despawned.Clear();
		}

		Transform NewInstance()
		{
			GameObject copy = (GameObject)Object.Instantiate(prefab.gameObject);
			copy.name = prefab.name;
			return copy.transform;
		}
	}
}

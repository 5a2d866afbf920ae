// Replacement of the PathologicalGames PoolManager asset package: named SpawnPools that reuse despawned copies of a prefab.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace PathologicalGames
{
	public class SpawnPoolsDict
	{
		readonly Dictionary<string, SpawnPool> pools = new Dictionary<string, SpawnPool>();

		public SpawnPool this[string key]
		{
			get
			{
				SpawnPool p;
				// A name not registered yet is searched for among the scene's SpawnPools here,
				// whereas the PoolManager package's dictionary throws KeyNotFoundException without
				// searching.
				if (pools.TryGetValue(key, out p) && p != null) return p;
				foreach (SpawnPool s in Object.FindObjectsOfType<SpawnPool>())
					if (s.PoolName == key) { Add(s); return s; }
				throw new KeyNotFoundException("PoolManager: no SpawnPool named " + key);
			}
		}

		public bool ContainsKey(string key) { SpawnPool p; return pools.TryGetValue(key, out p) && p != null; }
		public bool TryGetValue(string key, out SpawnPool pool) { return pools.TryGetValue(key, out pool) && pool != null; }
		internal void Add(SpawnPool pool) { pools[pool.PoolName] = pool; }
		internal void Remove(SpawnPool pool) { SpawnPool p; if (pools.TryGetValue(pool.PoolName, out p) && p == pool) pools.Remove(pool.PoolName); }
	}

	public static class PoolManager
	{
		public static readonly SpawnPoolsDict Pools = new SpawnPoolsDict();
	}

	public class SpawnPool : MonoBehaviour
	{
		public string poolName = "";
		readonly Dictionary<Transform, Transform> prefabOf = new Dictionary<Transform, Transform>();
		readonly List<Transform> despawned = new List<Transform>();

		public string PoolName { get { return string.IsNullOrEmpty(poolName) ? gameObject.name : poolName; } }

		void Awake() { PoolManager.Pools.Add(this); }
		void OnDestroy() { PoolManager.Pools.Remove(this); }

		public Transform Spawn(Transform prefab, Vector3 pos, Quaternion rot)
		{
			Transform inst = null;
			despawned.RemoveAll(t => t == null);
			foreach (Transform t in despawned)
				if (prefabOf[t] == prefab) { inst = t; break; }
			if (inst != null)
			{
				despawned.Remove(inst);
				inst.position = pos;
				inst.rotation = rot;
			}
			else
			{
				inst = ((GameObject)Instantiate(prefab.gameObject, pos, rot)).transform;
				inst.name = prefab.name;
				inst.parent = transform;
				inst.position = pos;
				inst.rotation = rot;
				prefabOf[inst] = prefab;
			}
			inst.gameObject.SetActive(true);
			return inst;
		}

		public Transform Spawn(GameObject prefab, Vector3 pos, Quaternion rot) { return Spawn(prefab.transform, pos, rot); }
		public Transform Spawn(Transform prefab) { return Spawn(prefab, prefab.position, prefab.rotation); }


		public void Despawn(Transform inst)
		{
			if (inst == null || despawned.Contains(inst)) return;
			inst.gameObject.SetActive(false);
			if (prefabOf.ContainsKey(inst)) despawned.Add(inst);
		}

		public void Despawn(Transform inst, float seconds) { StartCoroutine(DespawnLater(inst, seconds)); }

		IEnumerator DespawnLater(Transform inst, float seconds)
		{
			yield return new WaitForSeconds(seconds);
			Despawn(inst);
		}
	}
}

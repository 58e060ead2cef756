// The game's scene helpers: adding children from prefabs, layers, materials, enum lists.
using System;
using System.Collections.Generic;
using UnityEngine;

public class KMTools
{
	public static GameObject AddGameObj(GameObject parent)
	{
		GameObject go = new GameObject();
		// With the reset on, the empty object sits at the parent's origin with identity rotation
		// and unit scale.
		Attach(parent, go, true);
		return go;
	}

	public static GameObject AddGameObj(GameObject parent, GameObject prefab)
	{
		return AddGameObj(parent, prefab, true, true);
	}

	// A copy of prefab under parent; active sets its state, resetTransform zeroes its local placement
	// (otherwise the prefab's own local position, rotation and scale are kept).
	public static GameObject AddGameObj(GameObject parent, GameObject prefab, bool active, bool resetTransform)
	{
		GameObject go = (GameObject)UnityEngine.Object.Instantiate(prefab);
		// Naming the copy after the prefab drops the "(Clone)" suffix that Instantiate adds.
		go.name = prefab.name;
		Attach(parent, go, resetTransform);
		// Setting transform.parent keeps world placement and changes the local values. This step
		// copies the prefab's local values back after parenting.
		if (!resetTransform)
		{
			go.transform.localPosition = prefab.transform.localPosition;
			go.transform.localRotation = prefab.transform.localRotation;
			go.transform.localScale = prefab.transform.localScale;
		}
		go.SetActiveSafe(active);
		return go;
	}

	public static T AddChild<T>(GameObject parent, T prefab) where T : Component
	{
		return AddChild<T>(parent, prefab, true, true);
	}

	public static T AddChild<T>(GameObject parent, T prefab, bool active, bool resetTransform) where T : Component
	{
		// GetComponent looks only at the copy's root object, so the result is null when T sits
		// only on a child.
		return AddGameObj(parent, prefab.gameObject, active, resetTransform).GetComponent<T>();
	}

	public static T AddChild<T>(GameObject parent, GameObject prefab) where T : Component
	{
		return AddChild<T>(parent, prefab, true, true);
	}

	public static T AddChild<T>(GameObject parent, GameObject prefab, bool active, bool resetTransform) where T : Component
	{
		return AddGameObj(parent, prefab, active, resetTransform).GetComponent<T>();
	}

	private static void Attach(GameObject parent, GameObject go, bool resetTransform)
	{
		// With no parent, the object stays at the scene root on its own layer. The reset still
		// applies.
		if (parent != null)
		{
			go.transform.parent = parent.transform;
			go.layer = parent.layer;
		}
		if (resetTransform)
		{
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
			go.transform.localScale = Vector3.one;
		}
	}

	// The grid's first count rows shown, made from prefab as needed; the rows past count hidden.
	public static void ShowRows<T>(List<T> rows, int count, UIGrid grid, T prefab) where T : Component
	{
		// For example, with 3 rows and count 5, two new rows are made under the grid and all 5
		// shown. With count 2, row index 2 is hidden. The list never shrinks.
		for (int i = 0; i < count; ++i)
		{
			if (i >= rows.Count)
			{
				rows.Add(AddChild<T>(grid.gameObject, prefab));
			}
			SafeGameObject.SetActiveSafe(rows[i].gameObject, true);
		}
		for (int i = count; i < rows.Count; ++i)
		{
			SafeGameObject.SetActiveSafe(rows[i].gameObject, false);
		}
		// This flag asks the grid to lay out the rows again.
		grid.repositionNow = true;
	}

	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null)
		{
			return null;
		}
		// The object itself is checked first, then each ancestor in turn, so the nearest match
		// wins. The result is null when none has T.
		T comp = go.GetComponent<T>();
		Transform t = go.transform.parent;
		while (comp == null && t != null)
		{
			comp = t.gameObject.GetComponent<T>();
			t = t.parent;
		}
		return comp;
	}

	// Sets the layer of the object and all its children.
	public static void SetLayer(GameObject go, int layer)
	{
		go.layer = layer;
		foreach (Transform child in go.transform)
		{
			SetLayer(child.gameObject, layer);
		}
	}

	public static void AddMaterial(Renderer ren, Material mat)
	{
		// The new material goes at the end, so RemoveLastMaterial takes back the one added last.
		List<Material> mats = new List<Material>(ren.materials);
		mats.Add(mat);
		ren.materials = mats.ToArray();
	}

	public static void RemoveLastMaterial(Renderer ren)
	{
		Material[] mats = ren.materials;
		// A renderer with only one material is left unchanged, so it always keeps at least one.
		if (mats.Length > 1)
		{
			Array.Resize(ref mats, mats.Length - 1);
			ren.materials = mats;
		}
	}

	public static float RoundToDecimal(float value, int digits)
	{
		// The value is widened to double and rounded by Math.Round's default midpoint-to-even
		// rule, then narrowed back to float.
		return (float)Math.Round(value, digits);
	}

	public static T[] EnumConvertArray<T>()
	{
		// T must be an enum, or Enum.GetValues throws. The values come in the order of their
		// underlying numbers.
		return (T[])Enum.GetValues(typeof(T));
	}
}

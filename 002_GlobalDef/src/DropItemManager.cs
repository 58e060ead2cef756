// The drop boxes lying on the battlefield of the current level; an endless-mode wave clears the ones left over.
using System.Collections.Generic;
using UnityEngine;

public class DropItemManager : MonoBehaviour
{
	public static DropItemManager instance;

	private Dictionary<int, ItemBox> m_dict = new Dictionary<int, ItemBox>();

	void Awake()
	{
		instance = this;
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	public void InitDropData()
	{
		m_dict.Clear();
	}

	public void Add2Dict(ItemBox box)
	{
		m_dict[box.GetInstanceID()] = box;
	}

	public void RemoveFromDict(ItemBox box)
	{
		m_dict.Remove(box.GetInstanceID());
	}

	// Destroys every box still on the field.
	public void RemoveAllFromDict()
	{
		List<ItemBox> boxes = new List<ItemBox>(m_dict.Values);
		m_dict.Clear();
		foreach (ItemBox box in boxes)
		{
			if (box != null)
			{
				Destroy(box.gameObject);
			}
		}
	}
}

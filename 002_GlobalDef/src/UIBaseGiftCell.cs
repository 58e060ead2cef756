using UnityEngine;

/// <summary>
/// A cell showing one gift of a gift bag.
/// </summary>
public class UIBaseGiftCell : MonoBehaviour
{
	public virtual void UpdateUI(A_Gift gift)
	{
	}
}

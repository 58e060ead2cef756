// A prisoner in a cage beside an enemy building; freed when the building falls.
using UnityEngine;

public class Prisoner : MonoBehaviour
{
	public bool isFree { get; private set; }

	public void CageBroken()
	{
		isFree = true;
		Animation anim = GetComponentInChildren<Animation>();
		if (anim != null)
			anim.Play("free");
	}
}

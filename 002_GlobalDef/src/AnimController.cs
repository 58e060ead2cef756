using UnityEngine;

// Plays this object's animation, the named clip or the default one.
public class AnimController : MonoBehaviour
{
	public string clipName = string.Empty;

	public void Play()
	{
		Animation anim = GetComponentInChildren<Animation>();
		if (anim == null)
			return;
		if (string.IsNullOrEmpty(clipName))
			anim.Play();
		else
			anim.Play(clipName);
	}
}

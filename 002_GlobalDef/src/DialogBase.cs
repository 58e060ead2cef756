/*
 * Base for dialog panels that show one story entry per Play call.
 */
using UnityEngine;

public abstract class DialogBase : MonoBehaviour {

	protected StroyStruct currentDialog;

	public abstract void Play(StroyStruct data);
}

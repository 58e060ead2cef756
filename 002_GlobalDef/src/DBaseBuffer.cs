using UnityEngine;

// One buff on a character; time 0 or less lasts until removed.
public class DBaseBuffer
{
	public int bufferID;
	public int buffType;
	public float time;
	public float passTime;
	public BufferParams buffParams = new BufferParams();
	public Character atker;
	public Transform fx;

	public bool isOver
	{
		get { return time > 0f && passTime >= time; }
	}
}

// One step of an AI step list: key 1 is an idle of value1 seconds.
public class AIStepItem
{
	public int key;
	public float value1;
}

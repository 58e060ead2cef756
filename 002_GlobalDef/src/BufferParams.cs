// Strength of a buff: a flat amount and a fraction (0.1 = 10%).
public class BufferParams
{
	public float num;
	public float percent;
}

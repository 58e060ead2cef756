// Keys of LocalData29: the sweep count mirror and the input mode switch.
public enum ED_29
{
	ClearCount,
	InputMode,
}

// What a buff tells the UI when it starts or ends.
public enum BufferEvent
{
	None,
	UseSkillWithoutCostMP,	// skills cost no skill stone
}

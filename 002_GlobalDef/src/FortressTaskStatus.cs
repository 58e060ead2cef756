// State of an expedition (fortress) task.
public enum FortressTaskStatus
{
	New,
	InProgress,
	Success,
	Fail,
}

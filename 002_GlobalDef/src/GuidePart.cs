/// <summary>
/// Guide modules of the general screens (indices into GuideLocalData.module_finished).
/// </summary>
public enum GuidePart
{
	PLOT = 3,
	LOTTERY = 4,
	GENERAL_TRAINING = 5,
}

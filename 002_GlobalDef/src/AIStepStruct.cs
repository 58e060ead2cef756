// The steps of one AI step list (Resources/Data/aistep.csv, steps written "key:value|key:value").
using System.Collections.Generic;

public class AIStepStruct
{
	public List<AIStepItem> steps = new List<AIStepItem>();

	// The step at the index, wrapping round the list; null for an empty list.
	public AIStepItem GetStep(int index)
	{
		if (steps.Count == 0)
			return null;
		return steps[((index % steps.Count) + steps.Count) % steps.Count];
	}
}

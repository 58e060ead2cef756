// Table of training items: Resources/Data/train.csv.
public class StaticTrain : csvDataParent
{
	static StaticTrain instance;

	public static StaticTrain Instance()
	{
		return Get(ref instance, "Data/train");
	}
}

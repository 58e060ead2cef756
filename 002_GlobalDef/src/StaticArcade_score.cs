// Table of arcade score grades: Resources/Data/arcade_score.csv.
public class StaticArcade_score : csvDataParent
{
	static StaticArcade_score instance;

	public static StaticArcade_score Instance()
	{
		return Get(ref instance, "Data/arcade_score");
	}
}

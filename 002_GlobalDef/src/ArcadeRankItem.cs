// One row of the arcade ranking, the player's own included.
public class ArcadeRankItem
{
	public int rank;
	public int uid;
	public string area;
	public string name;
	public int score;
	public int scoreLevel;
	public int cost;
	public int stage;
	public int skinId;
	public int vipLevel;
	public int head;
	public int frame;
}

// The last ranking list the server sent; the rank screen shows it.
using System.Collections.Generic;
using VitServer;

public class RankDataManager
{
	public static readonly RankDataManager instance = new RankDataManager();

	public List<Rank> rankList = new List<Rank>();

	public void decode(List<Rank> list)
	{
		rankList = list;
	}
}

// One task of today's list: progress cur of total, finished once its award is taken; idx is its place in the list.
public class DailyTaskItem
{
	public int idx;
	public int templateID;
	public int cur;
	public int total;
	public bool finished;
}

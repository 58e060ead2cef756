// The enemies alive in the battle, and the kill counts of monsters, bosses and buildings.
using System.Collections.Generic;
using UnityEngine;

public class EnemyCtrl
{
	public static EnemyCtrl instance = new EnemyCtrl();

	public int enemyKills;
	public int bossKills;
	public int buildKills;
	private List<Enemy> enemies = new List<Enemy>();
	private List<Boss> bosses = new List<Boss>();

	public int existingEnemyCount
	{
		get { return enemies.Count; }
	}

	public List<Enemy> GetExistingEnemies()
	{
		return enemies;
	}

	// A new battle starts with no enemies and no kills.
	public static void Reset()
	{
		instance = new EnemyCtrl();
	}

	public void AddEnemy(Enemy e)
	{
		AddEnemyDontStatistics(e);
		e.eventDead += EventKill;
	}

	// Listed as alive, but its death is not counted as a kill.
	public void AddEnemyDontStatistics(Enemy e)
	{
		if (e == null || enemies.Contains(e))
			return;
		enemies.Add(e);
		e.eventDead += RemoveEnemy;
		Boss boss = e as Boss;
		if (boss != null && !bosses.Contains(boss))
			bosses.Add(boss);
	}

	private void RemoveEnemy(Character target)
	{
		enemies.Remove(target as Enemy);
		bosses.Remove(target as Boss);
	}

	private void EventKill(Character target)
	{
		if (target.IsBoss())
			bossKills++;
		else
			enemyKills++;
	}

	public void EventKillBuild(EnemyDoor door)
	{
		buildKills++;
	}

	// The bosses already in the scene are listed too, so KillAllBoss reaches them.
	public void AddAllBossToGC()
	{
		foreach (Boss boss in Object.FindObjectsOfType(typeof(Boss)))
		{
			if (!boss.IsDead() && !bosses.Contains(boss))
				bosses.Add(boss);
		}
	}

	public void KillAllEnemies()
	{
		foreach (Enemy e in enemies.ToArray())
		{
			if (!e.IsBoss())
				e.OnDead();
		}
	}

	public void KillAllBoss()
	{
		foreach (Boss boss in bosses.ToArray())
			boss.OnDead();
		bosses.Clear();
	}
}

/*
 * Inspector-editable spawn records holding an id, a spawn transform and a scale, with timing
 * fields and a count on the general form.
 */
using UnityEngine;

[System.Serializable]
public class CreateEnemyParams
{
	public int id;
	public float disTime;
	public Transform pos;
	public float	delayTime;
	public float scale = 1;
	public int count = 1;
}

[System.Serializable]
public class CreateEnemyParamsByBoss
{
	public int id;
	public Transform pos;
	public float scale = 1;
}

/*
 * Upgrade cost row: two currency amounts and an unlock level, where -1 marks the maximum.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class CostParam
{
	public int id;
	public ObscuredInt money1;
	public ObscuredInt money2;
	public ObscuredInt unlockLevel;

	public bool IsMax()
	{
		return (int)unlockLevel == -1;
	}
}

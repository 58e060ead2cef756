/*
 * Plain record of a collection dungeon entry: type, template id and count.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;

/// <summary>
/// 用于记录采集本相关信息。
/// </summary>
public class DungeonCollectionData

{

	public int m_type;

    public int m_templateID;

    public int m_num;
    
}

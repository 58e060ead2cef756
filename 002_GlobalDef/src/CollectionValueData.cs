// Kinds of the plunder collection values, as DungeonCollectionData.m_type holds them.
public class CollectionValueData
{
	public enum enType { gold = GlobalDef.DungeonCollectionType.GOLD, diamond = GlobalDef.DungeonCollectionType.DIAMOND, materials = GlobalDef.DungeonCollectionType.MATERIAL }
}

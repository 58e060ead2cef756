// The general recruit draws: weighted pools in Data/extraction.csv (pool 1 one normal draw, 2 ten draws,
// 3 the guaranteed one of ten, 4 special). An entry is a hero (item_type 5) or a material (2).
using System.Collections.Generic;

public class ExtractionData
{
	public const int POOL_NORMAL = 1;
	public const int POOL_TEN = 2;
	public const int POOL_TEN_MUST = 3;
	public const int POOL_SPECIAL = 4;
	public const int POOL_EQUIPMENT = 5;

	private static csvDataParent table;
	public static csvDataParent Table
	{
		get { return csvDataParent.Get(ref table, "Data/extraction"); }
	}

	private Dictionary<int, List<int>> pools = new Dictionary<int, List<int>>();
	// The material of the last draw that gave no hero.
	private int lastMaterial;

	public void InitData()
	{
		pools.Clear();
		foreach (int id in Table.allID)
		{
			int pool = Table.getInt(id, "pool");
			if (!pools.ContainsKey(pool))
			{
				pools.Add(pool, new List<int>());
			}
			pools[pool].Add(id);
		}
	}

	// A row of the pool picked by weight; 0 for an empty pool.
	public static int Pick(List<int> rows, int tripleId)
	{
		int total = 0;
		foreach (int id in rows)
		{
			total += Weight(id, tripleId);
		}
		int roll = UnityEngine.Random.Range(0, total);
		foreach (int id in rows)
		{
			roll -= Weight(id, tripleId);
			if (roll < 0)
			{
				return id;
			}
		}
		return 0;
	}

	// An entry whose item is in the set tripleId counts three times.
	private static int Weight(int id, int tripleId)
	{
		int weight = Table.getInt(id, "weight");
		if (tripleId > 0 && StaticEquipment.Instance().getInt(Table.getInt(id, "item_id"), "suit") == tripleId)
		{
			weight *= 3;
		}
		return weight;
	}

	public List<int> GetPool(int pool)
	{
		List<int> rows;
		return pools.TryGetValue(pool, out rows) ? rows : new List<int>();
	}

	// The hero drawn from the pool, or 0 when the draw gave a material (kept for GetMaterial*).
	private int DrawHero(int pool)
	{
		int row = Pick(GetPool(pool), 0);
		int item = Table.getInt(row, "item_id");
		if (Table.getInt(row, "item_type") == GlobalDef.UD_PRICE_TYPE_GENERALHERO)
		{
			return item;
		}
		lastMaterial = item;
		return 0;
	}

	public int GetNormalHero()
	{
		return DrawHero(POOL_NORMAL);
	}

	public int GetTenHero()
	{
		return DrawHero(POOL_TEN);
	}

	public int GetTenMust()
	{
		return DrawHero(POOL_TEN_MUST);
	}

	public int GetSpecialHero()
	{
		return DrawHero(POOL_SPECIAL);
	}

	public int GetMaterialNormal()
	{
		return lastMaterial;
	}

	public int GetMaterialTen()
	{
		return lastMaterial;
	}

	public int GetMaterialSpecial()
	{
		return lastMaterial;
	}
}

/*
 * Caches FashionData per template id in a static dictionary, creating entries on first request,
 * and tracks the dressed, selected and opponent skin ids. Owned and dressed state is saved in
 * PlayerPrefsX as a flat int array of (id, got, dressed) triples. readData clears the cache and
 * rebuilds it from that array, and SaveData writes every cached entry. Any entry looked up only
 * for display is saved too, with got and dressed as 0.
 */
using System.Collections.Generic;
using LitJson;

public class FashionManager
{
    //通过 FashionManager.instance 就可以访问所有的皮肤数据
		//数据储存
	//--------------------
	int curDressedId = -1;
	int otherDressedId = -1;
	int curSelectId = -1;
	//--------------------
	public static readonly FashionManager instance = new FashionManager();

	/// <summary>
	/// Static, so shared by all instances; it is also exactly the set of entries SaveData writes.
	/// </summary>
	static Dictionary<int, FashionData> m_dict = new Dictionary<int, FashionData>();
	//传入皮肤的ID,返回对应的皮肤数据结构（里面的数据都已解析完成）
	public static FashionData GetStaticData(int templateID)
	{
		// The same object is returned on later calls, so flag changes made by callers are seen
		// everywhere.
		if (m_dict.ContainsKey(templateID))
		{
			return m_dict[templateID];
		}
		else
		{
			FashionData data = new FashionData();
			data.parseData(templateID);
			m_dict.Add(templateID, data);
			return data;
		}
	}

	public void readData()
	{
		curDressedId = -1;
		otherDressedId = -1;
		curSelectId = -1;
		m_dict.Clear();

		if (PlayerPrefsX.hasKey(UserDataDef.UserProName[59]))
		{
			int[] DataArr = PlayerPrefsX.GetIntArray(UserDataDef.UserProName[59]);
			parseArrData(DataArr);  //把这个Int数组转成皮肤数据
		}
	}

	public void SaveData()
	{
		PlayerPrefsX.SetIntArray(UserDataDef.UserProName[59], serializeArrData());
		GlobalFunc.SaveData();
	}

	List<int> data = new List<int>();
	//序列化为Int数组
	private int[] serializeArrData()
	{
		int i = 0;
		data.Clear();
		foreach (var kvp in m_dict)
		{
			data.Add(kvp.Value.templateID);
			data.Add(kvp.Value.bGot ? 1 : 0);
			data.Add(kvp.Value.bDressed ? 1 : 0);
		}
		return data.ToArray();
	}
	//解析Int数组的数据
	private bool parseArrData(int[] arr)
	{
		int i = 0;
		// An empty or one-value array is rejected, leaving the cache empty because readData has
		// already cleared it.
		if (arr.Length <= 1)
			return false;

		data.Clear();
		m_dict.Clear();
		for (i = 0; i < arr.Length; i++)
		{
			data.Add(arr[i]);
		}
		//------------------
		int j = 0;
		// Integer division drops leftover values: a length of 7 gives 2 triples, and the last
		// value is ignored.
		int n = data.Count / 3;
		for (i = 0; i < n; i++)
		{
			int id = data[j++];
			FashionData bi = GetStaticData(id);   //根据读出来的ID查出对应的皮肤数据

			int bGot = data[j++];
			bi.bGot = bGot == 1 ? true : false;
			int bDressed = data[j++];
			bi.bDressed = bDressed == 1 ? true : false;

			// If several triples are marked dressed, the last one read becomes curDressedId.
			if (bi.bDressed)
			{
				curDressedId = id;
			}
		}
		return true;
	}

	//查询是否拥有头像
	public bool HaveGot(int _id)
	{
		bool retV = false;
		if (m_dict.ContainsKey(_id))
		{
			retV = m_dict[_id].bGot;
		}
		return retV;
	}

	//查询是否正穿着头像
	public bool HaveDressed(int _id)
	{
		// Compares against curDressedId, not the entry's bDressed flag.
		bool retV = false;
		if (curDressedId == _id)
		{
			retV = true;
		}

		return retV;
	}

	//得到新的皮肤
	public void DoGet(int _id)
	{
		// Creates the entry if it is absent, so ids never looked up before can still be granted.
		FashionData data = GetStaticData(_id);
		if (data != null)
		{
			data.bGot = true;
		}

		HeadSetting.instance.UpdateGotList();  //将新得到的皮肤插入头像列表中
		SaveData();
	}

	//穿上皮肤
	public void DoDress(int _id)
	{
		//让已穿着的不是穿着状态
		if (curDressedId > 0)
		{
			FashionData data = GetStaticData(curDressedId);
			data.bDressed = false;
		}

		if (_id > 0)
		{
			FashionData data = GetStaticData(_id);
			data.bDressed = true;
		}

		// Saving before curDressedId changes is fine because the saved array comes from the
		// entries' flags, which are already updated.
		SaveData();
		curDressedId = _id;
	}

	//查看当前穿着的皮肤
	public FashionData GetCurDressedFashion()
	{
		if (curDressedId > 0)
		{
			return GetStaticData(curDressedId);
		}
		return null;
	}

	//查看对手穿着的皮肤
	public FashionData GetOtherDressedFashion()
	{
		if(PVPRankData._instance)
		{
			// Re-read on every call; the result is null when there is no PVP data instance or the
			// id is 0 or less.
			otherDressedId = PVPRankData._instance.fightOtherData.fashion;
			if (otherDressedId > 0)
			{
				return GetStaticData(otherDressedId);
			}
		}

		
		return null;
	}

	//查看当前选中的皮肤
	public FashionData GetCurSelectFashion()
	{
		if (curSelectId > 0)
		{
			return GetStaticData(curSelectId);
		}
		return null;
	}

	//选中某个皮肤
	public void SetCurSelectFashion(int _id)
	{
		curSelectId = _id;
	}

	//删除所有头像
	public void GMRemoveAllFashion()
	{
		// Clearing the cache before saving makes the saved array empty; curSelectId is left as it
		// was.
		curDressedId = -1;
		m_dict.Clear();
		SaveData();
	}
}

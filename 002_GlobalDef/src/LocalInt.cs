/*
 * Three generic bases for locally stored data keyed by the members of an enum `U`: `LocalInt`
 * keeps one `ObscuredInt` per member, while `LocalListInt` and `LocalListFloat` keep a list per
 * member. Each subclass names itself as `T` and gets its own lazy singleton. The first access to
 * `instance` builds `T` through reflection, then `LoadData` reads a JSON string from `LocalTools`
 * under `key` and fills every enum member. If nothing is stored yet, defaults are built and saved
 * right away. Later changes stay in memory until `SaveData` writes the whole dictionary back as
 * JSON.
 */
using System;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using System.Linq;
using LitJson;
using System.Text;

public class LocalInt<T,U> where T : LocalInt<T,U>
{
    /// <summary>
    /// A static field in a generic type exists once per constructed type, so each subclass T has
    /// its own instance.
    /// </summary>
    private static T m_instance;

	protected Dictionary<U, ObscuredInt> dict = new Dictionary<U, ObscuredInt>();
	
	/// <summary>
	/// Shared by every user of this subclass; SetData calls it after each store, loading included.
	/// </summary>
	public static LocalInt<T,U>.DelOnValue eventOnValue = null;

	#region Base Methods

	public static T instance
	{
		get
		{
			if(null == m_instance)
			{
				Type t = typeof(T);
				// Needs a public parameterless constructor on T, found by full name in T's
				// assembly.
				object obj = t.Assembly.CreateInstance(t.FullName);

				m_instance = obj as T;
				// Data is loaded before the first caller gets the instance.
				m_instance.LoadData();
			}
			return m_instance;
		}
	}

	/// <summary>
	/// Also the storage key, so overriding it moves the data to another slot.
	/// </summary>
	public virtual string Key()
	{
		return typeof(T).Name;
	}

	protected string key
	{
		get
		{
			return Key();
		}
	}

	#endregion

	/// <summary>
	/// Adds or overwrites, then notifies even when the value did not change.
	/// </summary>
	public virtual void SetData(U eKey, int value)
    {
        if ( dict.ContainsKey(eKey) )
        {
            dict[ eKey ] = value;
        }
        else
        {
            dict.Add( eKey, value );
        }

        if(eventOnValue != null)
            eventOnValue(eKey, value);
	}

	public virtual void AddData(U e, int addValue)
    {
		// The key must already exist; stored 5 plus 3 stores and reports 8.
		SetData(e, dict[e] + addValue);
	}

	public virtual int GetData(U eKey)
    {
		// Throws KeyNotFoundException for a key that was never set.
		return dict[eKey];
	}

	#region Save && Load

	public virtual void LoadData() {

		if(LocalTools.HasKey(key))
		{
			string json = LocalTools.GetString(key, string.Empty);
			JSONNode node = JSON.Parse(json);
			JSONClass pClass = node.AsObject;
			Array types = Enum.GetValues(typeof(U));
			// Iterates the enum, not the JSON, so stored keys that are not member names are
			// dropped.
			foreach(U type in types)
			{
				// Matches on member names, so a renamed member falls back to its default.
				if(pClass.hasKey(type.ToString()))
					SetData(type, pClass[type.ToString()].AsInt);
				else
					SetData(type, GetDefaultValue(type));
			}
		}
		else
		{
			CreateDefaultData();
			// Saves the defaults at once, so the next load takes the stored branch.
			SaveData();
		}
	}

	public virtual string SaveData()
    {
		string temp = ConvertDictToJson();
		LocalTools.SetString(key, temp);
		// Returns the JSON it wrote so callers can reuse it.
		return temp;
	}

	protected string ConvertDictToJson()
    {
		JSONClass pClass = new JSONClass();
		foreach(KeyValuePair<U, ObscuredInt> item in dict)
		{
			// Casts to plain int so the JSON holds the real values.
			pClass.Add(item.Key.ToString(), new JSONData((int)item.Value));
		}
		string js = pClass.ToString();
		return js;
	}
	
	protected virtual void CreateDefaultData()
    {
		Array types = Enum.GetValues(typeof(U));
		// Overwrites every member with its default and notifies for each one.
		foreach(U type in types)
			SetData(type, GetDefaultValue(type));
	}

	protected virtual int GetDefaultValue(U e)
    {
		// Subclasses override this to give each member its own starting value.
		return 0;
	}

	#endregion

	public Dictionary<U, ObscuredInt> GetDict()
    {
		// Returns the live dictionary; writing to it skips eventOnValue and does not save.
		return dict;
	}

	#region 清空数据

    public void ClearData()
    {
        CreateDefaultData();
        SaveData();
    }

	#endregion
	
	public string ToDebug() 
	{
		string temp = "The Key :  " + key + "\n";

		temp += ConvertDictToJson() + "\n";

		return temp;
	}

	public delegate void DelOnValue(U key, int value);
}

/// <summary>
/// Same load and save flow as LocalInt, but each member holds a list of ints and no change is saved
/// until SaveData.
/// </summary>
public class LocalListInt<T,U> where T : LocalListInt<T,U> 
{
	private static T m_instance;
	
	protected Dictionary<U, List<int>> dict = new Dictionary<U, List<int>>();

	public static LocalListInt<T,U>.DelOnValue eventOnValue = null;	
	#region Base Methods	
	
	public static T instance
	{
		get
		{
			if(null == m_instance)
			{
				Type t = typeof(T);
				object obj = t.Assembly.CreateInstance(t.FullName);
				
				m_instance = obj as T;
				m_instance.LoadData();
			}
			return m_instance;
		}
	}
	
	public virtual string Key()
	{
		return typeof(T).Name;
	}
	
	protected string key
	{
		get
		{
			return Key();
		}
	}

	/// <summary>
	/// Not virtual and returns false, so AddItem always refuses duplicates.
	/// </summary>
	protected bool IsRepeat() {
		return false;
	}
	
	#endregion
	
	/// <summary>
	/// With [3, 5], adding 5 changes nothing and adding 7 gives [3, 5, 7]. A missing list is logged
	/// as an error.
	/// </summary>
	public virtual void AddItem(U e, int addItem)
	{
		if(!dict.ContainsKey(e))
		{
			Debug.LogError("Don't fount list " + e.ToString());
			return;
		}

		if(dict[e].Contains(addItem) && !IsRepeat())
			return;
		dict[e].Add(addItem);
	}

	public virtual void RemoveItem(U e, int item)
	{
		if(dict.ContainsKey(e) && dict[e].Contains(item)) {
			// Removes only the first match.
			dict[e].Remove(item);
		}
		else
			Debug.Log("Don't found item " + item);
	}

	public virtual void Clear(U e) {
		if(dict.ContainsKey(e))
			dict[e].Clear();
		else
			Debug.Log("Don't found list " + e.ToString());
	}
	
	public List<int> GetData(U eKey)
	{
		// Returns the live list, so callers' edits change stored state at the next save.
		return dict[eKey];
	}
	
	#region Save && Load
	
	public virtual void LoadData() {
		
		if(LocalTools.HasKey(key))
		{
			string json = LocalTools.GetString(key, string.Empty);
			JSONNode node = JSON.Parse(json);
			JSONClass pClass = node.AsObject;
			Array types = Enum.GetValues(typeof(U));
			foreach(U type in types)
			{
				List<int> tempList = new List<int>();
				// A member missing from the JSON gets an empty list here, not GetDefaultValue.
				if(pClass.hasKey(type.ToString())) {
					JSONArray temp = pClass[type.ToString()].AsArray;
					for(int i = 0; i < temp.Count; i++) {
						tempList.Add(temp[i].AsInt);
					}
				}
				SetData(type, tempList);
			}
		}
		else
		{
			CreateDefaultData();
			SaveData();
		}

	}
	
	public virtual string SaveData()
	{
		string temp = ConvertDictToJson();
		LocalTools.SetString(key, temp);
		return temp;
	}
	
	protected string ConvertDictToJson()
	{
		JSONClass pClass = new JSONClass();
		foreach(KeyValuePair<U, List<int>> item in dict)
		{
			List<int> list = item.Value;
			JSONArray tempAr = new JSONArray();
			for(int i = 0; i < list.Count; i++) {
				tempAr.Add(new JSONData(list[i]));
			}
			pClass.Add(item.Key.ToString(), tempAr);
		}
		string js = pClass.ToString();
		return js;
	}
	
	protected virtual void CreateDefaultData()
	{
		Array types = Enum.GetValues(typeof(U));
		foreach(U type in types)
			SetData(type, GetDefaultValue(type));
	}
	
	/// <summary>
	/// Used only when no data was stored and by ClearData.
	/// </summary>
	protected virtual List<int> GetDefaultValue(U e)
	{
		return new List<int>();
	}
	
	#endregion
	
	public Dictionary<U, List<int>> GetDict()
	{
		return dict;
	}
	
	protected virtual void SetData(U e, List<int> list)
	{
		// Stores the given list by reference.
		if(dict.ContainsKey(e))
			dict[e] = list;
		else
			dict.Add(e, list);
	}
	
	#region 清空数据
	
	public void ClearData()
	{
		CreateDefaultData();
		SaveData();
	}
	
	#endregion
	
	public string ToDebug() 
	{
		string temp = "The Key :  " + key + "\n";
		
		temp += ConvertDictToJson() + "\n";
		
		return temp;
	}
	
	public delegate void DelOnValue(U key, int value);
}


/// <summary>
/// Same as LocalListInt but with floats, so `Contains` and `Remove` compare exact float values.
/// </summary>
public class LocalListFloat<T,U> where T : LocalListFloat<T,U> 
{
	private static T m_instance;
	
	protected Dictionary<U, List<float>> dict = new Dictionary<U, List<float>>();

	public static LocalListFloat<T,U>.DelOnValue eventOnValue = null;	
	#region Base Methods	
	
	public static T instance
	{
		get
		{
			if(null == m_instance)
			{
				Type t = typeof(T);
				object obj = t.Assembly.CreateInstance(t.FullName);
				
				m_instance = obj as T;
				m_instance.LoadData();
			}
			return m_instance;
		}
	}
	
	public virtual string Key()
	{
		return typeof(T).Name;
	}
	
	protected string key
	{
		get
		{
			return Key();
		}
	}

	protected bool IsRepeat() {
		return false;
	}
	
	#endregion
	
	public virtual void AddItem(U e, float addItem)
	{
		if(!dict.ContainsKey(e))
		{
			Debug.LogError("Don't fount list " + e.ToString());
			return;
		}
		
		// Exact equality, so 0.1f and a value computed near 0.1 count as different.
		if(dict[e].Contains(addItem) && !IsRepeat())
			return;
		dict[e].Add(addItem);
	}
	
	public virtual void RemoveItem(U e, float item)
	{
		if(dict.ContainsKey(e) && dict[e].Contains(item)) {
			dict[e].Remove(item);
		}
		else
			Debug.Log("Don't found item " + item);
	}
	
	public virtual void Clear(U e) {
		if(dict.ContainsKey(e))
			dict[e].Clear();
		else
			Debug.Log("Don't found list " + e.ToString());
	}
	
	public List<float> GetData(U eKey)
	{
		return dict[eKey];
	}
	
	#region Save && Load
	
	public virtual void LoadData() {
		
		if(LocalTools.HasKey(key))
		{
			string json = LocalTools.GetString(key, string.Empty);
			JSONNode node = JSON.Parse(json);
			JSONClass pClass = node.AsObject;
			Array types = Enum.GetValues(typeof(U));
			foreach(U type in types)
			{
				List<float> tempList = new List<float>();
				if(pClass.hasKey(type.ToString())) {
					JSONArray temp = pClass[type.ToString()].AsArray;
					for(int i = 0; i < temp.Count; i++) {
						// Reads each array element as a float.
						tempList.Add(temp[i].AsFloat);
					}
				}
				SetData(type, tempList);
			}
		}
		else
		{
			CreateDefaultData();
			SaveData();
		}
		
	}
	
	public virtual string SaveData()
	{
		string temp = ConvertDictToJson();
		LocalTools.SetString(key, temp);
		return temp;
	}
	
	protected string ConvertDictToJson()
	{
		JSONClass pClass = new JSONClass();
		foreach(KeyValuePair<U, List<float>> item in dict)
		{
			List<float> list = item.Value;
			JSONArray tempAr = new JSONArray();
			for(int i = 0; i < list.Count; i++) {
				tempAr.Add(new JSONData(list[i]));
			}
			pClass.Add(item.Key.ToString(), tempAr);
		}
		string js = pClass.ToString();
		return js;
	}
	
	protected virtual void CreateDefaultData()
	{
		Array types = Enum.GetValues(typeof(U));
		foreach(U type in types)
			SetData(type, GetDefaultValue(type));
	}
	
	protected virtual List<float> GetDefaultValue(U e)
	{
		return new List<float>();
	}
	
	#endregion
	
	public Dictionary<U, List<float>> GetDict()
	{
		return dict;
	}
	
	protected virtual void SetData(U e, List<float> list)
	{
		if(dict.ContainsKey(e))
			dict[e] = list;
		else
			dict.Add(e, list);
	}
	
	#region 清空数据
	
	public void ClearData()
	{
		CreateDefaultData();
		SaveData();
	}
	
	#endregion
	
	public string ToDebug() 
	{
		string temp = "The Key :  " + key + "\n";
		
		temp += ConvertDictToJson() + "\n";
		
		return temp;
	}
	
	public delegate void DelOnValue(U key, float value);
}

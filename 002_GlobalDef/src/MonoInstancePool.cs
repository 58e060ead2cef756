// The game's singleton pool: one GameObject per MonoBehaviour type T, created on first use and kept across scenes.
using System;
using System.Collections.Generic;
using UnityEngine;

public class MonoInstancePool
{
	private static Dictionary<Type, Component> instances = new Dictionary<Type, Component>();
	private static Dictionary<Type, GameObject> creating = new Dictionary<Type, GameObject>();

	public static T getInstance<T>() where T : Component
	{
		return getInstance<T>(true, null);
	}

	public static T getInstance<T>(bool dontDestroy) where T : Component
	{
		return getInstance<T>(dontDestroy, null);
	}

	public static T getInstance<T>(bool dontDestroy, string name) where T : Component
	{
		Component c;
		if (instances.TryGetValue(typeof(T), out c) && c != null)
		{
			return (T)c;
		}
		GameObject go;
		// Asked again from T's own Awake: hand back the component being created.
		if (creating.TryGetValue(typeof(T), out go))
		{
			return go.GetComponent<T>();
		}
		go = new GameObject(string.IsNullOrEmpty(name) ? typeof(T).Name : name);
		if (dontDestroy)
		{
			UnityEngine.Object.DontDestroyOnLoad(go);
		}
		creating[typeof(T)] = go;
		try
		{
			T t = go.AddComponent<T>();
			instances[typeof(T)] = t;
			return t;
		}
		finally
		{
			creating.Remove(typeof(T));
		}
	}

	// Before the profile is read: forget destroyed entries and create the profile holder.
	public static void InitData()
	{
		foreach (Type t in new List<Type>(instances.Keys))
		{
			if (instances[t] == null)
			{
				instances.Remove(t);
			}
		}
		getInstance<UserData>();
		getInstance<HeroManager>();
	}

	// Destroys every singleton's object; the next getInstance<T> builds a fresh one. HeroManager.instance
	// is set only in its Awake, so its new one is built at once.
	public static void ResetAllInstance()
	{
		List<Component> all = new List<Component>(instances.Values);
		instances.Clear();
		foreach (Component c in all)
		{
			if (c != null)
			{
				UnityEngine.Object.DestroyImmediate(c.gameObject);
			}
		}
		getInstance<HeroManager>();
	}
}

// Stand-in for Unity's Resources: text files under StandIn.Host.ResourcesRoot become TextAssets; other assets are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using StandIn;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

		// Same path and type give the same asset object, as in Unity.
		public static Object Load(string path, Type systemTypeInstance)
		{
			Type type = systemTypeInstance ?? typeof(Object);
			string key = path + "|" + type.FullName;
			Object asset;
			if (Host.s_assets.TryGetValue(key, out asset) && asset != null) return asset;
			asset = Find(path, type);
			if (asset != null) Host.s_assets[key] = asset;
			return asset;
		}

		static Object Find(string path, Type type)
		{
			if (Host.ViewLoader != null && type.IsAssignableFrom(typeof(GameObject)))
			{
				GameObject view = Host.BuildTemplate(() => Host.ViewLoader(path));
				if (view != null) return view;
			}
			string file = FindFile(path);
			if (file != null && type.IsAssignableFrom(typeof(TextAsset))) return new TextAsset(file) { name = LastSegment(path) };
			if (type == typeof(TextAsset)) return null;
			// Unity returns null for a path with no asset, but here a missing file gives a blank
			// object of the asked or guessed type.
			if (type == typeof(Object)) type = Guess(path);
			string name = LastSegment(path);
			if (type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
			{
				GameObject go = Host.BuildTemplate(() => new GameObject(name));
				return type == typeof(GameObject) ? go : (Object)go.GetComponent(type) ?? go.AddComponent(type);
			}
			if (type.IsAbstract) return null;
			Object o = (Object)Activator.CreateInstance(type, true);
			o.name = name;
			return o;
		}

		// An untyped load of a missing file: the kind of asset its folder holds in this game.
		static Type Guess(string path)
		{
			string p = path.ToLowerInvariant();
			if (p.Contains("animationpool")) return typeof(AnimationClip);
			if (p.StartsWith("sound/")) return typeof(AudioClip);
			if (p.StartsWith("png/") || p.StartsWith("texture")) return typeof(Texture2D);
			return typeof(GameObject);
		}

		static string LastSegment(string path) { return path.Substring(path.LastIndexOf('/') + 1); }

		// A path without extension matches a file of any extension in its folder.
		static string FindFile(string path)
		{
			string full = Path.Combine(Host.ResourcesRoot, path);
			if (File.Exists(full)) return full;
			string dir = Path.GetDirectoryName(full), stem = Path.GetFileName(full);
			if (!Directory.Exists(dir)) return null;
			return Directory.GetFiles(dir).Where(f => Path.GetFileNameWithoutExtension(f) == stem && !f.EndsWith(".meta")).OrderBy(f => f, StringComparer.Ordinal).FirstOrDefault();
		}

		public static Object[] LoadAll(string path) { return LoadAll(path, typeof(Object)); }
		public static T[] LoadAll<T>(string path) where T : Object { return LoadAll(path, typeof(T)).Cast<T>().ToArray(); }
		public static Object[] LoadAll(string path, Type systemTypeInstance)
		{
			string dir = Path.Combine(Host.ResourcesRoot, path);
			List<Object> list = new List<Object>();
			if (!Directory.Exists(dir)) return list.ToArray();
			IEnumerable<string> stems = Directory.GetFiles(dir, "*", SearchOption.AllDirectories)
				.Where(f => !f.EndsWith(".meta"))
				.Select(f => Path.ChangeExtension(Path.GetRelativePath(Host.ResourcesRoot, f), null).Replace('\\', '/'))
				.Distinct().OrderBy(s => s, StringComparer.Ordinal);
			foreach (string s in stems)
			{
				Object o = Load(s, systemTypeInstance);
				if (o != null) list.Add(o);
			}
			return list.ToArray();
		}

		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation { isDone = true }; }
	}
}

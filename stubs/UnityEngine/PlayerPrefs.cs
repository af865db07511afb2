// Stand-in for the Unity engine, not Unity: PlayerPrefs as a real store kept in a JSON file, so
// saved values survive a restart. The setting PLAYERPREFS_FILE names the file; a host or test
// may point file elsewhere. A missing key reads 0 or "".
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		public static string file = Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "playerprefs.json";

		class Store
		{
			public Dictionary<string, int> ints { get; set; } = new Dictionary<string, int>();
			public Dictionary<string, string> strings { get; set; } = new Dictionary<string, string>();
		}

		static Store store;
		static string storeFile;

		static Store Values()
		{
			if (storeFile != file)
			{
				storeFile = file;
				store = File.Exists(file) && new FileInfo(file).Length > 0
					? JsonSerializer.Deserialize<Store>(File.ReadAllText(file))
					: new Store();
			}
			return store;
		}

		static void Save() => File.WriteAllText(file, JsonSerializer.Serialize(Values()));

		public static int GetInt(string key) => Values().ints.TryGetValue(key, out var value) ? value : 0;
		public static string GetString(string key) => Values().strings.TryGetValue(key, out var value) ? value : "";

		public static void SetInt(string key, int value)
		{
			Values().ints[key] = value;
			Save();
		}

		public static void SetString(string key, string value)
		{
			Values().strings[key] = value;
			Save();
		}

		public static void DeleteKey(string key)
		{
			Values().ints.Remove(key);
			Values().strings.Remove(key);
			Save();
		}
	}
}

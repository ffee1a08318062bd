// Stand-in for Unity's PlayerPrefs, written for this game: the settings are kept in memory, and
// Save writes them to the file that the host named with Load, which a later start reads back.
// No registry serves Unity.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine {

	public static class PlayerPrefs {

		private static readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		private static string file;

		public static float GetFloat(string key, float defaultValue) {
			float value;
			return floats.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static int GetInt(string key, int defaultValue) {
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetFloat(string key, float value) {
			floats[key] = value;
		}

		public static void SetInt(string key, int value) {
			ints[key] = value;
		}

		public static void DeleteAll() {
			floats.Clear();
			ints.Clear();
		}

		// Not Unity's: the host names the file that Save writes, and what it holds is read now.
		// Each line is "float key value" or "int key value".
		public static void Load(string path) {
			file = path;
			if(File.Exists(path)) {
				foreach(string[] line in File.ReadAllLines(path).Select(line => line.Split(' '))) {
					if(line[0] == "int") {
						ints[line[1]] = int.Parse(line[2], CultureInfo.InvariantCulture);
					}
					else {
						floats[line[1]] = float.Parse(line[2], CultureInfo.InvariantCulture);
					}
				}
			}
		}

		public static void Save() {
			if(file != null) {
				File.WriteAllLines(file,
					ints.Select(pair => "int " + pair.Key + " " + pair.Value.ToString(CultureInfo.InvariantCulture))
					.Concat(floats.Select(pair => "float " + pair.Key + " " + pair.Value.ToString("R", CultureInfo.InvariantCulture))));
			}
		}
	}
}

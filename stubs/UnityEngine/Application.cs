// Stands in for Unity's UnityEngine (no engine here): scenes, the frame loop, time and stored
// preferences. The example registers the scenes and plays the frames, doing Unity's part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>The scenes in build order, each with the code that builds it.</summary>
		public static List<(string name, Action build)> scenes = new List<(string, Action)>();

		/// <summary>
		/// Setting this has no effect in this stub, unlike Unity, where it asks the player to aim
		/// for that frame rate.
		/// </summary>
		public static int targetFrameRate;

		public static int loadedLevel;

		static int next = -1;

		static AsyncOperation loading;

		public static void LoadLevel(int index)
		{
			next = index;
		}

		public static void LoadLevel(string name)
		{
			next = scenes.FindIndex(s => s.name == name);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return loading = new AsyncOperation();
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}

		/// <summary>Plays one frame of the given length.</summary>
		public static void PlayFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			Time.frameCount++;
			foreach (MonoBehaviour b in Behaviours().Where(b => !b.started))
			{
				if (b.gameObject.activeInHierarchy)
				{
					b.started = true;
					if (b.Call("Start") is IEnumerator routine)
					{
						b.StartCoroutine(routine);
					}
				}
			}
			Each("Update");
			var waiting = MonoBehaviour.pending;
			MonoBehaviour.pending = new List<(MonoBehaviour, Func<bool>, Action)>();
			foreach (var p in waiting.Where(p => p.owner))
			{
				if (p.owner.gameObject.activeInHierarchy && p.due())
				{
					p.run();
				}
				else
				{
					MonoBehaviour.pending.Add(p);
				}
			}
			Each("LateUpdate");
			GUI.drawn.Clear();
			Each("OnGUI");
			Object.DestroyDue();
			if (next >= 0)
			{
				GameObject.all.ToList().ForEach(g => g.Remove());
				MonoBehaviour.pending.Clear();
				if (loading != null)
				{
					loading.isDone = true;
				}
				loadedLevel = next;
				next = -1;
				scenes[loadedLevel].build();
			}
		}

		static List<MonoBehaviour> Behaviours()
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
		}

		static void Each(string method)
		{
			foreach (MonoBehaviour b in Behaviours().Where(b => b.started))
			{
				if (b && b.gameObject.activeInHierarchy)
				{
					b.Call(method);
				}
			}
		}
	}

	public static class Time
	{
		public static float deltaTime;

		public static float time;

		public static int frameCount;
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Kept in memory only and lost when the process ends, unlike Unity, which saves them
		/// between runs.
		/// </summary>
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0)
		{
			return values.TryGetValue(key, out object v) ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static string GetString(string key)
		{
			return values.TryGetValue(key, out object v) ? (string)v : "";
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
		}
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed sizes here, unlike Unity, which reports the real screen.
		/// </summary>
		public static int width = 1920;

		public static int height = 1080;
	}

	public class AsyncOperation
	{
		public bool isDone;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}
}

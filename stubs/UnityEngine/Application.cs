// Stand-in for the Unity engine's application, time, input, settings and storage services that
// the game's scripts call. The device's state comes from this machine; the host may set it.
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace UnityEngine
{
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public class AsyncOperation
	{
		public bool isDone;
	}

	public static class Application
	{
		public static NetworkReachability internetReachability = NetworkInterface.GetIsNetworkAvailable()
			? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		public static int loadedLevel { get { return Engine.level; } }

		/// <summary>Replaces the scene at the end of the frame.</summary>
		public static void LoadLevel(int index)
		{
			LoadLevelAsync(index);
		}

		/// <summary>The operation is done once the load at the end of the frame has happened.</summary>
		public static AsyncOperation LoadLevelAsync(int index)
		{
			Engine.pendingLevel = index;
			Engine.pendingLoad = new AsyncOperation();
			return Engine.pendingLoad;
		}
	}

	public static class Time
	{
		public static float timeScale = 1;

		public static float deltaTime { get { return Engine.FrameStep * timeScale; } }
	}

	public static class Input
	{
		internal static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }

		/// <summary>As on the device, a touch that is not there is an error.</summary>
		public static Touch GetTouch(int index)
		{
			if (index >= touches.Length) throw new System.ArgumentException("Index out of bounds.");
			return touches[index];
		}
	}

	public static class QualitySettings
	{
		static int level;

		public static void SetQualityLevel(int index) { level = index; }
		public static int GetQualityLevel() { return level; }
	}

	public static class SystemInfo
	{
		public static string operatingSystem = RuntimeInformation.OSDescription;
	}

	/// <summary>Saved strings, kept in a JSON file that the host names, so they survive a restart.</summary>
	public static class PlayerPrefs
	{
		static string path;
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static void Open(string file)
		{
			path = file;
			values = File.Exists(file)
				? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file))
				: new Dictionary<string, string>();
		}

		public static string GetString(string key, string defaultValue)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetString(string key, string value)
		{
			values[key] = value;
			if (path != null) File.WriteAllText(path, JsonSerializer.Serialize(values));
		}
	}
}

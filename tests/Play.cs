using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the game as the example does, in this process: a launch starts every static of the game and
/// of the engine stand-in over, as a new process would, with its own saved-values file.
/// </summary>
static class Play
{
	static string prefs;
	static StringWriter errors;

	/// <summary>What the scripts' messages threw since the launch, as the engine reports it.</summary>
	public static string Errors
	{
		get { return errors.ToString(); }
	}

	/// <summary>A first launch; saved gives key, value pairs stored before it.</summary>
	public static void Launch(params string[] saved)
	{
		prefs = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".json");
		File.Delete(prefs);
		Reset();
		for (int i = 0; i < saved.Length; i += 2) SV.SaveString(saved[i], saved[i + 1]);
		Engine.Load(0);
		Engine.Run(0.1f);
	}

	/// <summary>A launch with the start bonus already taken.</summary>
	public static void Menu(params string[] saved)
	{
		string[] all = new string[saved.Length + 2];
		all[0] = "jfhsduihfisdufh";
		all[1] = "1";
		saved.CopyTo(all, 2);
		Launch(all);
	}

	/// <summary>The game started again on the same saved values.</summary>
	public static void Restart()
	{
		Reset();
		Engine.Load(0);
		Engine.Run(0.1f);
	}

	static Dictionary<FieldInfo, object> initial;

	static void Reset()
	{
		if (initial == null)
		{
			initial = new Dictionary<FieldInfo, object>();
			foreach (Assembly assembly in new[] { typeof(SV).Assembly, typeof(Engine).Assembly })
			{
				foreach (Type type in assembly.GetTypes())
				{
					if (type.IsGenericTypeDefinition) continue;
					foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					{
						if (!field.IsLiteral && !field.IsInitOnly) initial[field] = field.GetValue(null);
					}
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> start in initial)
		{
			object value = start.Value;
			// Collections fill up as the game runs: each launch starts with empty ones.
			if (value is IEnumerable && !(value is string) && !(value is Array)) value = Activator.CreateInstance(value.GetType());
			start.Key.SetValue(null, value);
		}
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		SystemInfo.operatingSystem = "Linux";
		PlayerPrefs.Open(prefs);
		Console.SetError(errors = new StringWriter());
		Scenes.Register();
	}

	/// <summary>From the menu through stage and module select to the stage of that number.</summary>
	public static void ToStage(int stage)
	{
		Click("Begin");
		for (int i = 1; i < stage; i++) Click("Arrow_right");
		Click("Modul");
		Click("GO");
		Assert.Equal(stage + 1, Application.loadedLevel);
	}

	public static Drawn Button(string skin, string text = null)
	{
		return GUI.Drawn.Find(d => d.kind == "button" && d.name == skin && (text == null || d.text == text));
	}

	/// <summary>Clicks the middle of the button drawn with that skin, then runs 0.1 s.</summary>
	public static void Click(string skin, string text = null)
	{
		Drawn button = Button(skin, text);
		Assert.True(button != null, "no button " + skin + " " + text);
		Engine.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
		Engine.Run(0.1f);
	}

	/// <summary>The texts drawn with that skin (labels, boxes, fields) or the textures of that name.</summary>
	public static List<string> Shown(string name)
	{
		return GUI.Drawn.FindAll(d => d.name == name).ConvertAll(d => d.text ?? d.name);
	}

	public static GameObject Player
	{
		get { return Engine.Objects.Find(o => o.GetComponent<PlayerControl>() != null); }
	}

	public static void Hit(string tag)
	{
		Engine.Hit(Player, tag);
		Engine.Run(0.1f);
	}

	public static int Saved(string key)
	{
		return SV.LoadInt(key);
	}
}

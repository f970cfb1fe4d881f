/*
 * Runs the game from the console. It opens the saved-preferences file, registers the scenes, loads
 * scene 0 and runs a tenth of a second of frames. It then reads commands one line at a time until
 * input ends, turns each into an Engine call, runs more frames and prints the screen. Button
 * numbers in click and in Print come from the same filter over GUI.Drawn, so the numbers match.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using AppodealAds.Unity.Api;
using UnityEngine;

/// <summary>
/// Plays the engine's part: loads the menu scene, then reads one command a line, runs frames and
/// prints the screen after each.
/// </summary>
public static class Program
{
	const string Commands = "commands: click N | swipe X1 X2 | type TEXT | hit TAG | wait SECONDS | screen";

	public static void Main()
	{
		// The preferences file sits next to the program, so saved values carry over from one run
		// to the next.
		PlayerPrefs.Open(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json"));
		Scenes.Register();
		Engine.Load(0);
		// Frames run once here so the menu has drawn something before the first Print.
		Engine.Run(0.1f);
		Console.WriteLine(Commands);
		Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Splitting into at most two parts keeps the spaces in the rest, so type gets its
			// whole text. An empty line gives an empty command, which falls to the default case.
			string[] words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1] : string.Empty;
			Console.WriteLine("> " + line.Trim());
			switch (words[0])
			{
				case "click":
					List<Drawn> buttons = GUI.Drawn.FindAll(d => d.kind == "button");
					int number;
					// Numbers count from 1 in Print's order. With 3 buttons, "click 4" or "click
					// x" prints the error and skips both the frames and the reprint.
					if (!int.TryParse(rest, out number) || number < 1 || number > buttons.Count)
					{
						Console.WriteLine("no such button");
						continue;
					}
					Drawn button = buttons[number - 1];
					// Clicks the centre of the rect: a button at x 10, y 20, sized 100 by 40, is
					// clicked at 60, 40.
					Engine.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
					break;
				case "swipe":
					string[] xs = rest.Split(' ');
					Engine.Swipe(float.Parse(xs[0], CultureInfo.InvariantCulture), float.Parse(xs[1], CultureInfo.InvariantCulture));
					break;
				case "type":
					Engine.Type(rest);
					break;
				case "hit":
					// The player is the first object that carries a PlayerControl.
					GameObject player = Engine.Objects.Find(o => o.GetComponent<PlayerControl>() != null);
					if (player == null)
					{
						Console.WriteLine("no module in this scene");
						continue;
					}
					Engine.Hit(player, rest);
					break;
				case "wait":
					Engine.Run(float.Parse(rest, CultureInfo.InvariantCulture));
					break;
				case "screen":
					break;
				default:
					Console.WriteLine(Commands);
					continue;
			}
			// wait has already run its own time and screen only reprints, so only the other
			// commands add a 0.1 second step.
			if (words[0] != "wait" && words[0] != "screen") Engine.Run(0.1f);
			Print();
		}
	}

	static void Print()
	{
		Console.WriteLine("scene " + Application.loadedLevel);
		int buttons = 0;
		foreach (Drawn drawn in GUI.Drawn)
		{
			// The counter goes up only for buttons, so each button's number matches the list that
			// click picks from.
			string kind = drawn.kind == "button" ? "button " + ++buttons : drawn.kind;
			string text = string.IsNullOrEmpty(drawn.text) ? string.Empty : " \"" + drawn.text.Replace("\n", "\\n") + "\"";
			Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "  {0,-10} {1,-16} [{2:0},{3:0} {4:0}x{5:0}]{6}",
				kind, drawn.name, drawn.rect.x, drawn.rect.y, drawn.rect.width, drawn.rect.height, text));
		}
		// The copies the scripts made: the engine shows them in the 3D view.
		foreach (GameObject copy in Engine.Objects.FindAll(o => o.name.EndsWith("(Clone)")))
		{
			Rigidbody body = copy.GetComponent<Rigidbody>();
			string velocity = body == null ? string.Empty : string.Format(CultureInfo.InvariantCulture, "({0:0.##},{1:0.##},{2:0.##})",
				body.velocity.x, body.velocity.y, body.velocity.z);
			Console.WriteLine(string.Format("  {0,-10} {1,-16} {2}", "object", copy.name, velocity).TrimEnd());
		}
		// Only the bottom banner and the interstitial are reported; other ad kinds in OnScreen
		// print nothing.
		if (Appodeal.OnScreen.Contains(Appodeal.BANNER_BOTTOM)) Console.WriteLine("ad: banner");
		if (Appodeal.OnScreen.Contains(Appodeal.INTERSTITIAL)) Console.WriteLine("ad: interstitial");
	}
}

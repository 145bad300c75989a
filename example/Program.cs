using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Plays the engine's part: loads Menu, then reads a player's commands from standard input, one a
/// line, each followed by a frame, and prints what a player would see.
/// </summary>
public static class Program
{
	static int shownLoads;
	static readonly Dictionary<string, string> shownLabels = new Dictionary<string, string>();

	public static void Main()
	{
		SceneBuilder.Register();
		Command("load Menu");
		string line;
		while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	/// <summary>
	/// press NAME, aim N, wait S, key Escape, load SCENE or set KEY VALUE; then a frame, and one more
	/// after a scene loads, under any name, so that its scripts start before the next command.
	/// </summary>
	public static void Command(string line)
	{
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length < 2)
		{
			return;
		}
		int loads = Engine.LevelLoads;
		switch (words[0])
		{
			case "press":
				Press(words[1]);
				break;
			case "aim":
				HedefAI[] animals = UnityEngine.Object.FindObjectsOfType<HedefAI>();
				int number = int.Parse(words[1]);
				if (number < 1 || number > animals.Length)
				{
					Console.WriteLine("no animal " + number + " here");
					break;
				}
				GameObject.FindGameObjectWithTag("Player").transform.LookAt(animals[number - 1].transform.position);
				break;
			case "wait":
				Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
				break;
			case "key":
				Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1]));
				break;
			case "load":
				Application.LoadLevel(words[1]);
				break;
			case "set":
				if (int.TryParse(words[2], out int whole))
				{
					PlayerPrefs.SetInt(words[1], whole);
				}
				else
				{
					PlayerPrefs.SetFloat(words[1], float.Parse(words[2], CultureInfo.InvariantCulture));
				}
				break;
		}
		Engine.Frame();
		if (Engine.LevelLoads != loads)
		{
			Engine.Frame();
		}
		Show();
	}

	/// <summary>
	/// A button can be pressed while it is shown.
	/// </summary>
	static void Press(string name)
	{
		if (SceneBuilder.Buttons.TryGetValue(name, out var button) && button.button != null && button.button.activeInHierarchy)
		{
			button.target.SendMessage(button.method, button.value);
		}
		else
		{
			Console.WriteLine("no button " + name + " here");
		}
	}

	/// <summary>
	/// Prints the scene's name when a scene loads, and each shown label whose text changed.
	/// </summary>
	static void Show()
	{
		if (Engine.LevelLoads != shownLoads)
		{
			shownLoads = Engine.LevelLoads;
			shownLabels.Clear();
			Console.WriteLine("== " + Application.loadedLevelName);
		}
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
		{
			string key = label.transform.parent.name + "/" + label.name;
			if (label.enabled && label.text != "" && (!shownLabels.TryGetValue(key, out string text) || text != label.text))
			{
				shownLabels[key] = label.text;
				Console.WriteLine(key + ": " + label.text);
			}
		}
	}
}

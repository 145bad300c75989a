using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game anew: an empty scene, no saved values, the example's scenes and
/// prefabs, an unpaid store, and the printed lines kept to read.
/// </summary>
public abstract class GameTest : IDisposable
{
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected GameTest()
	{
		Engine.Reset();
		SceneBuilder.Register();
		IAP.store = productId => false;
		SettInit.isInit = false;
		Localization.language = "English";
		Console.SetOut(output);
	}

	public void Dispose()
	{
		Console.SetOut(console);
	}

	/// <summary>
	/// What has been printed since the last call.
	/// </summary>
	protected string Printed()
	{
		string text = output.ToString();
		output.GetStringBuilder().Clear();
		return text;
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
		{
			Program.Command(command);
		}
	}

	/// <summary>
	/// Opens a hunting level from the menu, with the weapon strength that the shop would save.
	/// </summary>
	protected static Settings StartLevel(int silahGucu = 100)
	{
		Do("set silahGucu " + silahGucu, "load Menu", "press Level1");
		return Find<Settings>();
	}

	protected static T Find<T>() where T : UnityEngine.Object
	{
		return UnityEngine.Object.FindObjectOfType<T>();
	}

	protected static HedefAI[] Animals()
	{
		return UnityEngine.Object.FindObjectsOfType<HedefAI>();
	}

	/// <summary>
	/// The text of the shown label of that name under that parent.
	/// </summary>
	protected static string Text(string parent, string name)
	{
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>())
		{
			if (label.name == name && label.transform.parent.name == parent)
			{
				return label.text;
			}
		}
		return null;
	}

	/// <summary>
	/// Runs frames until the condition holds, for 200 s of real time at most.
	/// </summary>
	protected static void RunUntil(Func<bool> condition)
	{
		for (int frame = 0; frame < 10000 && !condition(); frame++)
		{
			Engine.Frame();
		}
	}
}

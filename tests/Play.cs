using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A game started as the example starts it, on a PlayerPrefs file of its own, with the lines the
/// engine reports collected.
/// </summary>
public class Play : IDisposable
{
	public readonly string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".json");
	public readonly List<string> lines = new List<string>();
	public Game game;

	public Play()
	{
		PlayerPrefs.file = prefs;
		Engine.output = lines.Add;
		Engine.online = true;
		Engine.quitRequested = false;
		Billing.Store.answerPaid = false;
		Input.SetAxis("Vertical", 0);
		game = new Game();
	}

	public T Get<T>() where T : MonoBehaviour => game.scene.Get<T>();

	/// <summary>Runs the commands, one a line, and returns the lines they reported.</summary>
	public List<string> Do(string commands)
	{
		int from = lines.Count;
		foreach (var line in commands.Split('\n')) game.Run(line);
		return lines.GetRange(from, lines.Count - from);
	}

	/// <summary>The player walks into a zone, presses T, waits and walks out.</summary>
	public List<string> Talk(string zone, float seconds) => Do($"enter {zone}\nkey T\nwait {seconds}\nexit {zone}");

	/// <summary>A first story through its first-run panels.</summary>
	public void NewStory() => Do("click scMenu.BtnStroyGame\nclick scMenu.buttpftTxt\nclick scMenu.buttpftTxt2\n" +
		"click scMenu.buttpftLanguage\nclick scMenu.buttpftGraphic\nwait 6");

	public int Count(string line) => lines.FindAll(l => l == line).Count;

	public void Restart() => game = new Game();

	public void Dispose() => File.Delete(prefs);
}

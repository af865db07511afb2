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

	public void Restart() => game = new Game();

	public void Dispose() => File.Delete(prefs);
}

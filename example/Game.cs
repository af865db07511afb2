/*
 * Plays one command line against the current Scene. Run drops any text after '#', splits the rest
 * into a command, a name and an optional remainder, and dispatches on the command. Input and wait
 * commands step the engine frame by frame, and every path ends in LoadPending, which rebuilds the
 * scene if a script asked for a load. Script, Field and Click resolve "script.member" names by
 * reflection against scene.scripts. Bad input throws ArgumentException, and a script's own
 * exception is rethrown unwrapped.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Plays the player's commands on the scene, one a line: UI clicks, typing, keys, the Vertical
/// axis, walking into and out of zones, time passing, and reading a field as the inspector shows it.
/// </summary>
public class Game
{
	public Scene scene = new Scene();
	public bool over => Engine.quitRequested;

	public void Run(string line)
	{
		// Text after '#' is dropped, so "wait 2 # note" becomes "wait 2", and a blank or
		// comment-only line does nothing.
		line = line.Split('#')[0].Trim();
		if (line.Length == 0) return;
		// The split makes at most three parts, so the remainder keeps its spaces: "type a.b my
		// name" gives rest "my name".
		var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
		if (!"click type key hold release axis enter exit wait get".Split(' ').Contains(words[0])) throw new ArgumentException("unknown command '" + words[0] + "'");
		string what = words.Length > 1 ? words[1] : throw new ArgumentException("'" + words[0] + "' needs a name");
		string rest = words.Length > 2 ? words[2] : null;
		switch (words[0])
		{
			case "click": Click(what, rest); break;
			case "type": ((Text)Field(what).GetValue(Script(what))).text = rest ?? ""; break;
			// A frame between press and release lets GetKeyDown hold for one frame, and GetKeyUp
			// for the frame after.
			case "key": Input.Press(Key(what)); Frame(); Input.Release(Key(what)); Frame(); break;
			case "hold": Input.Press(Key(what)); Frame(); break;
			case "release": Input.Release(Key(what)); Frame(); break;
			case "axis": Input.SetAxis(what, Number(rest)); Frame(); break;
			case "enter": Walk(what, "OnTriggerEnter"); break;
			case "exit": Walk(what, "OnTriggerExit"); break;
			// Waiting steps round(seconds / frameTime) frames, so "wait 2" is 20 frames, and it
			// stops early once quit is requested.
			case "wait": for (int i = 0; i < Math.Round(Number(what) / Engine.frameTime) && !over; i++) Frame(); break;
			case "get": Console.WriteLine(what + " = " + Show(Field(what).GetValue(Script(what)))); break;
		}
		// This also covers commands that run no frame, such as click, whose script may call
		// LoadScene.
		LoadPending();
	}

	void Frame()
	{
		Engine.Frame();
		// A load asked during this frame is applied before the next frame runs, so that frame
		// plays on the new scene.
		LoadPending();
	}

	/// <summary>A script's LoadScene builds the scene anew; the saved PlayerPrefs stay.</summary>
	void LoadPending()
	{
		if (Engine.sceneToLoad != null) scene = new Scene();
	}

	void Click(string target, string arg)
	{
		var script = Script(target);
		var name = target.Split('.')[1];
		var method = script.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance)
			?? throw new ArgumentException("no public method " + target);
		var parameters = method.GetParameters();
		// Only the first parameter gets a value: an int parameter parses arg, and any other
		// parameter gets arg as text, which is null when no remainder was given.
		object[] args = parameters.Length == 0 ? null
			: new object[] { parameters[0].ParameterType == typeof(int) ? (int)Number(arg) : arg };
		// Unwrapping keeps the script's own exception type and message, which Program prints with
		// the line number.
		try { method.Invoke(script, args); }
		catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
	}

	/// <summary>scFrontTest gets the zone's collider, and the zone's own scripts get the player's.</summary>
	void Walk(string zoneName, string message)
	{
		if (!scene.zones.TryGetValue(zoneName, out var zone)) throw new ArgumentException("no zone " + zoneName);
		// Only entering is refused; leaving a hidden zone still sends OnTriggerExit.
		if (!zone.activeSelf && message == "OnTriggerEnter") throw new ArgumentException(zoneName + " is hidden: the player can't walk into it");
		Engine.Trigger(scene.Get<scFrontTest>().gameObject, message, zone.GetComponent<Collider>());
		Engine.Trigger(zone, message, scene.player.GetComponent<Collider>());
	}

	MonoBehaviour Script(string target)
	{
		var name = target.Split('.')[0];
		return scene.scripts.TryGetValue(name, out var script) ? script : throw new ArgumentException("no script " + name);
	}

	FieldInfo Field(string target)
	{
		// With no ".member" part the field name is empty, so the lookup fails with "no field".
		var name = target.Split('.').ElementAtOrDefault(1);
		return Script(target).GetType().GetField(name ?? "", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
			?? throw new ArgumentException("no field " + target);
	}

	/// <summary>
	/// A single digit maps to the Alpha keys, so "key 1" presses Alpha1.
	/// </summary>
	static KeyCode Key(string name) =>
		Enum.TryParse<KeyCode>(name.Length == 1 && char.IsDigit(name[0]) ? "Alpha" + name : name, out var key)
			? key : throw new ArgumentException("no key " + name);

	/// <summary>
	/// The invariant culture makes "0.5" parse the same on every machine; a missing remainder fails
	/// here as "not a number".
	/// </summary>
	static float Number(string text) =>
		float.TryParse(text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var n)
			? n : throw new ArgumentException("not a number: '" + text + "'");

	static string Show(object value)
	{
		// Order matters: Text is a Component and string is IEnumerable, so each must be matched
		// before the broader case.
		switch (value)
		{
			case null: return "None";
			case GameObject go: return $"{go.name} ({(go.activeSelf ? "shown" : "hidden")}, at {go.transform.position})";
			case Transform t: return $"{t.name} at {t.position}";
			case Text text: return "\"" + text.text + "\"";
			case Component c: return $"{c.name} ({c.GetType().Name})";
			case string s: return "\"" + s + "\"";
			// Elements are shown recursively, so a waypoint list prints as "[wayPoint1 at (30, 0,
			// 0), ...]".
			case IEnumerable list: return "[" + string.Join(", ", list.Cast<object>().Select(Show)) + "]";
			default: return value.ToString();
		}
	}
}

// Stand-in for the Unity engine, not Unity: the player loop that the host drives. It holds the
// scene's objects, the game clock and the coroutines, runs Awake, Start, Update and the trigger
// messages, and hands every change a player would see or hear to the host as one line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>The game time that one frame takes, in seconds.</summary>
		public const float frameTime = 0.1f;
		/// <summary>Game time in seconds; only Frame moves it, so a long line takes no real time.</summary>
		public static double time { get; private set; }
		public static Action<string> output = line => { };
		/// <summary>The scene index a script asked to load, until the host loads it.</summary>
		public static int? sceneToLoad;
		public static bool quitRequested;
		/// <summary>The device's network state, which the host or a test may change.</summary>
		public static bool online = NetworkInterface.GetIsNetworkAvailable();

		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();

		internal static void Report(string line) => output(line);

		/// <summary>Drops the scene, its coroutines and a pending load, before a scene is built anew.</summary>
		public static void Clear()
		{
			objects.Clear();
			coroutines.Clear();
			sceneToLoad = null;
		}

		/// <summary>The scene is loaded: Awake on every behaviour, then Start.</summary>
		public static void Load()
		{
			foreach (var b in Behaviours()) Send(b, "Awake");
			foreach (var b in Behaviours()) Begin(b);
		}

		/// <summary>One frame: Update on active objects, then the coroutines whose wait is over.</summary>
		public static void Frame()
		{
			time += frameTime;
			foreach (var b in Behaviours())
			{
				if (!b.gameObject.activeSelf) continue;
				Begin(b);
				Send(b, "Update");
			}
			foreach (var c in coroutines.ToArray())
			{
				if (coroutines.Contains(c) && c.resumeAt <= time + 1e-6) Step(c);
			}
			Input.EndFrame();
		}

		/// <summary>The host says that collider other entered or left the trigger on go.</summary>
		public static void Trigger(GameObject go, string message, Collider other)
		{
			foreach (var b in go.components.OfType<Behaviour>().ToList())
			{
				if (go.activeSelf) Send(b, message, other);
			}
		}

		static List<Behaviour> Behaviours() =>
			objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<Behaviour>()).ToList();

		static void Begin(Behaviour b)
		{
			if (b.started) return;
			b.started = true;
			Send(b, "Start");
		}

		static void Send(Behaviour b, string message, params object[] args)
		{
			var key = (b.GetType(), message);
			if (!messages.TryGetValue(key, out var method))
			{
				method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				messages[key] = method;
			}
			if (method == null) return;
			try { method.Invoke(b, method.GetParameters().Length == 0 ? null : args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
		}

		internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string name = null)
		{
			var c = new Coroutine { owner = owner, routine = routine, name = name };
			coroutines.Add(c);
			Step(c);
			return c;
		}

		internal static void Stop(Func<Coroutine, bool> which) => coroutines.RemoveAll(c => which(c));

		static void Step(Coroutine c)
		{
			if (!c.routine.MoveNext())
			{
				coroutines.Remove(c);
				return;
			}
			c.resumeAt = c.routine.Current is WaitForSeconds w ? time + w.seconds : time;
		}
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string name;
		internal double resumeAt;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

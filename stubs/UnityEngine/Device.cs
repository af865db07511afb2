// Stand-in for the Unity engine, not Unity: input, randomness, the screen, the application and
// the quality settings, only as far as the scripts call them. The host sets the keys and axes.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { B, K, L, P, T, Space, LeftShift, Alpha1, Alpha2, Alpha3 }

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), down = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
		public static bool GetKeyUp(KeyCode key) => up.Contains(key);
		public static float GetAxis(string axis) => axes.TryGetValue(axis, out var value) ? value : 0f;

		/// <summary>Host side: the player presses a key; GetKeyDown holds for the next frame.</summary>
		public static void Press(KeyCode key)
		{
			held.Add(key);
			down.Add(key);
		}

		public static void Release(KeyCode key)
		{
			held.Remove(key);
			up.Add(key);
		}

		public static void SetAxis(string axis, float value) => axes[axis] = value;

		internal static void EndFrame()
		{
			down.Clear();
			up.Clear();
		}
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();
		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Screen
	{
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static NetworkReachability internetReachability =>
			Engine.online ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		public static void OpenURL(string url) => Engine.Report("opens " + url);

		public static void Quit()
		{
			Engine.quitRequested = true;
			Engine.Report("quit");
		}
	}

	public static class QualitySettings
	{
		public static void SetQualityLevel(int index) => Engine.Report("quality level " + index);
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Handed to the host, which builds the scene anew once the current step is over.</summary>
		public static void LoadScene(int sceneBuildIndex)
		{
			Engine.sceneToLoad = sceneBuildIndex;
			Engine.Report("loads scene " + sceneBuildIndex);
		}
	}
}

namespace UnityEngine.AI
{
	/// <summary>
	/// Walks its transform straight toward the destination at speed; there is no mesh. A destination's
	/// path is pending until the agent's next Update, and until then remainingDistance keeps its last
	/// value (0 before any path).
	/// </summary>
	public class NavMeshAgent : Behaviour
	{
		public float speed = 3.5f;
		public float stoppingDistance;
		public bool pathPending { get; private set; }
		public float remainingDistance { get; private set; }
		Vector3? destination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			pathPending = true;
			return true;
		}

		void Update()
		{
			if (!(destination is Vector3 d)) return;
			pathPending = false;
			var from = transform.position;
			transform.position = Vector3.MoveTowards(from, d, speed * Engine.frameTime);
			remainingDistance = Vector3.Distance(transform.position, d);
			if (remainingDistance == 0f && Vector3.Distance(from, d) > 0f) Engine.Report($"{name} reaches {d}");
		}
	}
}

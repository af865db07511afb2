// Stand-in for the Unity engine, not Unity: sound, animation and the UI text. The clips are
// missing, so every sound is a silent placeholder of one fixed length. Each change is reported.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		/// <summary>The length of every placeholder clip, in seconds.</summary>
		public const float clipLength = 10f;
		double endsAt = -1;

		public bool isPlaying => Engine.time < endsAt;

		public void Play()
		{
			endsAt = Engine.time + clipLength;
			Engine.Report("plays " + name);
		}

		public void Stop()
		{
			if (isPlaying) Engine.Report("stops " + name);
			endsAt = -1;
		}
	}

	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;

		public void SetBool(string name, bool value)
		{
			if (GetBool(name) != value) Engine.Report($"{this.name}: {name} {(value ? "on" : "off")}");
			bools[name] = value;
		}

		public void SetTrigger(string name) => Engine.Report($"{this.name}: {name}");
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		string value = "";

		public string text
		{
			get => value;
			set
			{
				if (this.value != value) Engine.Report($"{name} reads \"{value}\"");
				this.value = value;
			}
		}
	}
}

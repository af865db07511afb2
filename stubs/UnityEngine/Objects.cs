// Stand-in for the Unity engine, not Unity: objects and components, only the members that the
// scripts call and the host needs. Showing, hiding and destroying objects are reported.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get => objectName; set => objectName = value; }

		/// <summary>Removes a game object from the scene, or a component from its object; null does nothing.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject go)
			{
				Engine.Stop(c => c.owner.gameObject == go);
				Engine.objects.Remove(go);
				go.active = false;
				Engine.Report("destroyed " + go.name);
			}
			if (obj is Component c) c.gameObject.components.Remove(c);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool active = true;

		public GameObject(string name)
		{
			this.name = name;
			AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public Transform transform => (Transform)components[0];
		public bool activeSelf => active;

		/// <summary>Hiding an object also ends the coroutines of its scripts.</summary>
		public void SetActive(bool value)
		{
			if (active == value) return;
			active = value;
			Engine.Report((value ? "shown " : "hidden ") + name);
			if (!value) Engine.Stop(c => c.owner.gameObject == this);
		}

		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		internal bool started;
	}

	public class MonoBehaviour : Behaviour
	{
		/// <summary>Runs the routine up to its first yield at once; the engine resumes it later.</summary>
		public Coroutine StartCoroutine(IEnumerator routine) => Engine.Start(this, routine);
		public void StopCoroutine(IEnumerator routine) => Engine.Stop(c => c.routine == routine);
		/// <summary>The string forms name the routine's method, public or not; the stop ends every one of that name.</summary>
		public Coroutine StartCoroutine(string methodName) => Engine.Start(this, (IEnumerator)GetType()
			.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null), methodName);
		public void StopCoroutine(string methodName) => Engine.Stop(c => c.owner == this && c.name == methodName);
	}

	public class Transform : Component
	{
		public Vector3 position { get; set; }
	}

	public class Collider : Component { }

	public class ReflectionProbe : Behaviour { }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		internal static float Distance(Vector3 a, Vector3 b) =>
			(float)System.Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));

		internal static Vector3 MoveTowards(Vector3 from, Vector3 to, float step)
		{
			float d = Distance(from, to);
			if (d <= step) return to;
			float k = step / d;
			return new Vector3(from.x + (to.x - from.x) * k, from.y + (to.y - from.y) * k, from.z + (to.z - from.z) * k);
		}

		public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
	}
}

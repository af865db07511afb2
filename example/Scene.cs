using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// The engine's part of loading the scene, built in code: the player, the zones the player walks
/// into, one object per script, and an object for every scene reference the scripts leave empty.
/// </summary>
public class Scene
{
	/// <summary>The zones as scFrontTest reads their names, and the zones of the other scripts.</summary>
	static readonly string[] zoneNames = ("naame kalon usePlaceKalon achar falake usePlaceFalake kalon2 usePlaceGas " +
		"usePlaceLader usePlaceLader2 jak Bluk usePlaceBluk tirGari usePlaceJak carFixTir boxBk usePlaceBattery " +
		"houseEndTrig map demoDanceTrig luti dorM dorS dorH dorB dorG dorE1 dorE2 dorE3 arrowEndPoint secValu1 " +
		"secValu2 kalamLuti buyWallTrig pirTrig babagoliTrig farmanTrig halvaTrig hasanTrig sayadTrig " +
		"OBtrigStartVoice scTrigSec scCamWallTest").Split(' ');

	/// <summary>The zone each trigger script sits on.</summary>
	static readonly Dictionary<string, string> hosts = new Dictionary<string, string> {
		["scGateTrig"] = "houseEndTrig", ["scTrigPlayerStartVoice"] = "OBtrigStartVoice", ["scTrigJak"] = "usePlaceJak",
		["scUpfalake"] = "usePlaceFalake", ["scTrigNameTake"] = "naame", ["scTrigMap"] = "map",
		["scTriglkp"] = "kalamLuti", ["scTrigSec"] = "scTrigSec", ["scCamWallTest"] = "scCamWallTest" };

	/// <summary>Fields that hold the zone itself: the scripts show and hide it. Each pickup is the zone it is taken in.</summary>
	static readonly string[] zoneFields = { "scPlayer.naame", "scPlayer.houseEndTrig", "scPlayer.demoDanceTrig",
		"scSave.OBtrigStartVoice", "scBag.usePlaceKalon", "scBag.usePlaceFalake", "scBag.usePlaceGas",
		"scBag.usePlaceBluk", "scBag.usePlaceJak", "scBag.usePlaceBattery", "scBag.tirGari",
		"scPlayer.kalon1", "scPlayer.achar", "scPlayer.falake", "scPlayer.kalon2", "scPlayer.bluk", "scPlayer.jak", "scPlayer.battery" };

	/// <summary>The pickups whose zones scFrontTest reads under another name.</summary>
	static readonly Dictionary<string, string> zoneOf = new Dictionary<string, string> {
		["scPlayer.kalon1"] = "kalon", ["scPlayer.bluk"] = "Bluk", ["scPlayer.battery"] = "boxBk" };

	static readonly string[] playerFields = { "scPlayer.fps", "scPlayer._fps", "scGateTrig.player", "scTrigPlayerStartVoice.player" };

	/// <summary>The one menu camera, under its name in each script.</summary>
	static readonly string[] menuCameraFields = { "scMenu.camMain", "scPlayer.camMenu" };

	/// <summary>What the story or the menu reveals later starts hidden.</summary>
	static readonly Regex hiddenAtStart = new Regex(@"^scMenu\.(panel|Panel|pft|txt|imgL|titrText|Bag$|OnlineMap)" +
		@"|^scPlayer\.(naame|houseEndTrig|demoDanceTrig|hasan|pirSit|pirDancing|car2|baybay|jam|cantDoo|panelSayad|buttStalking|cam(?!Main|Menu))" +
		@"|^scBag\.(?!usePlace|tirDn|tirGari)|^scCamWallTest\.Ncam$");

	public readonly Dictionary<string, MonoBehaviour> scripts = new Dictionary<string, MonoBehaviour>();
	public readonly Dictionary<string, GameObject> zones = new Dictionary<string, GameObject>();
	public readonly GameObject player;
	readonly GameObject menuCamera;
	int places;

	public Scene()
	{
		var output = Engine.output;
		Engine.output = line => { };
		Engine.Clear();
		player = new GameObject("RigidBodyFPSController");
		player.AddComponent<Collider>();
		player.AddComponent<UnityStandardAssets.Characters.FirstPerson.RigidbodyFirstPersonController>();
		menuCamera = new GameObject("camMain");
		foreach (var name in zoneNames)
		{
			zones[name] = new GameObject(name);
			zones[name].AddComponent<Collider>();
		}
		var types = typeof(scMenu).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && t.Namespace == null);
		foreach (var type in types.OrderBy(t => t.Name))
		{
			var go = hosts.TryGetValue(type.Name, out var zone) ? zones[zone] : new GameObject(type.Name);
			scripts[type.Name] = (MonoBehaviour)Add(go, type);
		}
		Get<scPlayer>().gameObject.AddComponent<Animator>();
		foreach (var script in scripts.Values)
		{
			foreach (var field in script.GetType().GetFields()) Wire(script, field);
		}
		Engine.output = output;
		Engine.Load();
	}

	public T Get<T>() where T : MonoBehaviour => (T)scripts[typeof(T).Name];

	static Component Add(GameObject go, System.Type type) =>
		(Component)typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);

	void Wire(MonoBehaviour script, FieldInfo field)
	{
		var type = field.FieldType;
		if (field.GetValue(script) != null) return;
		var key = script.GetType().Name + "." + field.Name;
		if (scripts.TryGetValue(type.Name, out var other)) field.SetValue(script, other);
		else if (type == typeof(GameObject))
		{
			var go = Object(key, field.Name);
			if (hiddenAtStart.IsMatch(key)) go.SetActive(false);
			field.SetValue(script, go);
		}
		else if (type == typeof(Transform)) field.SetValue(script, Place(Object(key, field.Name)).transform);
		else if (typeof(Component).IsAssignableFrom(type))
		{
			var go = Object(key, field.Name);
			field.SetValue(script, go.GetComponent(type.Name) ?? Add(go, type));
		}
		else if (type == typeof(List<Transform>)) field.SetValue(script, WayPoints());
	}

	GameObject Object(string key, string name)
	{
		if (menuCameraFields.Contains(key)) return menuCamera;
		return playerFields.Contains(key) ? player : zoneFields.Contains(key) ? zones[zoneOf.GetValueOrDefault(key, name)] : new GameObject(name);
	}

	/// <summary>Each point the scripts move the player to stands apart from the others.</summary>
	GameObject Place(GameObject go)
	{
		go.transform.position = new Vector3(0, 0, 10 * ++places);
		return go;
	}

	/// <summary>Three points apart from each other, around the agent's start at the origin.</summary>
	static List<Transform> WayPoints() => new List<Transform> {
		Point("wayPoint1", 30, 0), Point("wayPoint2", 30, 30), Point("wayPoint3", 0, 30) };

	static Transform Point(string name, float x, float z)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, 0, z);
		return go.transform;
	}
}

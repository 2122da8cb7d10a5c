// The start's scene loader: builds a scene from a plain description, as Unity would load a scene
// file, and wires the scripts' Inspector fields by reflection.
//
// One line a thing ('#' starts a comment):
//   world W / level L / game N      what the menu would have chosen (world 0..2, level slot, game 1..6)
//   controller Class                the level controller, on the object "GameController"
//   slot name Class                 a picture (the controller's games.<name>, or a new board) and its game script
//   object slot Name key X Y        a hidden object of that picture: object name, hiddenObjectName, position
//   script Object[/Child] Class [Tag]  puts a script on the named object (made if missing)
//   inactive Object                 the object starts hidden
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class SceneLoader
{
	public MonoBehaviour controller;
	readonly List<Component> loaded = new List<Component>();
	int setup;

	/// <summary>Builds the scene in the file and runs its Awake calls; the frames are the caller's.</summary>
	public static SceneLoader Load(string path)
	{
		Host.Reset();
		GeneralSettings.Load();
		SceneLoader scene = new SceneLoader();
		Host.BeginLoad();
		scene.Build(File.ReadAllLines(path));
		Host.EndLoad();
		return scene;
	}

	void Build(string[] lines)
	{
		int world = 0, level = 0, game = 1;
		List<string[]> rest = new List<string[]>();
		foreach (string raw in lines)
		{
			string[] w = raw.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			switch (w[0])
			{
				case "world": world = int.Parse(w[1]); break;
				case "level": level = int.Parse(w[1]); break;
				case "game": game = int.Parse(w[1]); break;
				default: rest.Add(w); break;
			}
		}
		Choose(world, level, game);

		GameObject camera = NewObject("Main Camera", null);
		camera.tag = "MainCamera";
		Add(camera, typeof(Camera));
		((Collider2D)Add(NewObject("Background", null), typeof(Collider2D))).size = new Vector2(100000, 100000);
		Add(NewObject("SoundManager", null), typeof(SoundManager));
		Add(NewObject("Ads", null), typeof(BannerAndInterstital));
		Pool("WrongAnswerPool", typeof(WrongAnswerObjectPooler), "WrongAnswer", 5);
		Pool("HintPool", typeof(HintObjectPooler), "Hint", 3);
		setup = loaded.Count;

		Dictionary<string, List<GameObject>> hidden = new Dictionary<string, List<GameObject>>();
		Dictionary<string, Component> slotScripts = new Dictionary<string, Component>();
		List<string> inactive = new List<string>();
		foreach (string[] w in rest)
		{
			switch (w[0])
			{
				case "controller":
					controller = (MonoBehaviour)Add(NewObject("GameController", null), ScriptType(w[1]));
					break;
				case "slot":
					GameObject board = Find(w[1]) ?? NewObject(w[1], null);
					slotScripts[w[1]] = Add(NewObject("GameScript", NewObject("Logic", board)), ScriptType(w[2]));
					hidden[w[1]] = new List<GameObject>();
					break;
				case "object":
					GameObject holder = Find(w[1]).transform.Find("HiddenObjects")?.gameObject ?? NewObject("HiddenObjects", Find(w[1]));
					GameObject item = NewObject(w[2], holder);
					item.transform.position = new Vector3(float.Parse(w[4]), float.Parse(w[5]), 0);
					((HiddenObject)Add(item, typeof(HiddenObject))).hiddenObjectName = w[3].Replace('_', ' ');
					Collider2D collider = (Collider2D)Add(item, typeof(Collider2D));
					collider.size = new Vector2(40, 40);
					collider.enabled = false;
					Add(NewObject("AnimationHolder", item), typeof(Animation));
					hidden[w[1]].Add(item);
					break;
				case "script":
					GameObject target = null;
					foreach (string part in w[1].Split('/'))
						target = (target == null ? Find(part) : target.transform.Find(part)?.gameObject) ?? NewObject(part, target);
					Component script = Add(target, ScriptType(w[2]));
					if (w.Length > 3) script.gameObject.tag = w[3];
					break;
				case "inactive":
					inactive.Add(w[1]);
					break;
			}
		}

		// Script fields point at the scene's instance of their type, or at a new one.
		foreach (Component c in loaded.ToList()) WireScripts(c);
		foreach (KeyValuePair<string, Component> s in slotScripts)
		{
			GameObject[] objects = hidden[s.Key].ToArray();
			SetArray(s.Value, objects);
			if (controller != null) SetArray(controller, objects);
		}
		foreach (string name in inactive) Find(name).SetActive(false);
	}

	/// <summary>What the menu would have set; saved progress past the first game wins.</summary>
	static void Choose(int world, int level, int game)
	{
		GeneralSettings.currentWorld = world;
		int[] games = world == 0 ? GeneralSettings.gameNumberInLevel : world == 1 ? GeneralSettings.world2GameNumberInLevel : GeneralSettings.world3GameNumberInLevel;
		if (world == 0) GeneralSettings.currentLevel = level;
		else if (world == 1) GeneralSettings.world2CurrentLevel = level;
		else GeneralSettings.world3CurrentLevel = level;
		if (games[level] == 1) games[level] = game;
	}

	static void SetArray(Component target, GameObject[] objects)
	{
		FieldInfo f = target.GetType().GetField("hiddenObjectsInThisGame");
		if (f != null && f.GetValue(target) == null) f.SetValue(target, objects);
	}

	void Pool(string name, Type pooler, string tag, int count)
	{
		GameObject pool = NewObject(name, null);
		Add(pool, pooler);
		for (int i = 0; i < count; i++)
		{
			GameObject marker = NewObject(tag + i, pool);
			marker.tag = tag;
			marker.SetActive(false);
		}
	}

	static Type ScriptType(string name)
	{
		return typeof(GeneralSettings).Assembly.GetType(name) ?? typeof(GameObject).Assembly.GetType("UnityEngine." + name)
			?? throw new ArgumentException("no script class " + name);
	}

	public static GameObject Find(string name)
	{
		return Host.Objects.FirstOrDefault(go => go.name == name);
	}

	static GameObject NewObject(string name, GameObject parent)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	Component Add(GameObject go, Type type)
	{
		Component c = go.AddComponent(type);
		loaded.Add(c);
		WireObjects(c, c.gameObject);
		return c;
	}

	/// <summary>A [Serializable] group of the game's fields, such as Items or MenusL2.</summary>
	static bool IsGroup(Type type)
	{
		return type.IsClass && (type.Attributes & TypeAttributes.Serializable) != 0
			&& type.Assembly == typeof(GeneralSettings).Assembly && !typeof(UnityEngine.Object).IsAssignableFrom(type);
	}

	static bool IsInspectorField(FieldInfo f)
	{
		return f.GetCustomAttribute<HideInInspector>() == null;
	}

	/// <summary>Gives every empty GameObject and engine component field an object of its own.</summary>
	void WireObjects(object target, GameObject owner)
	{
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(IsInspectorField))
		{
			if (f.GetValue(target) != null) continue;
			if (f.Name == "gameController") continue;
			if (f.FieldType == typeof(GameObject) || (f.FieldType == typeof(GameObject[]) && f.Name != "hiddenObjectsInThisGame"))
			{
				GameObject go = NewObject(f.Name, owner);
				go.AddComponent<Animator>();
				go.AddComponent<Animation>();
				f.SetValue(target, f.FieldType == typeof(GameObject) ? (object)go : new[] { go });
			}
			else if (typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType.Assembly == typeof(GameObject).Assembly)
			{
				f.SetValue(target, NewObject(f.Name, owner).AddComponent(f.FieldType));
			}
			else if (IsGroup(f.FieldType))
			{
				object group = Activator.CreateInstance(f.FieldType);
				f.SetValue(target, group);
				WireObjects(group, owner);
			}
		}
	}

	/// <summary>Points script fields (and gameController) at the scene's scripts, adding any that is missing.</summary>
	void WireScripts(object target)
	{
		foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance).Where(IsInspectorField))
		{
			object value = f.GetValue(target);
			if (f.Name == "gameController" && value == null && controller != null)
			{
				f.SetValue(target, f.FieldType == typeof(GameObject) ? (object)controller.gameObject : controller);
			}
			else if (value == null && typeof(MonoBehaviour).IsAssignableFrom(f.FieldType))
			{
				Component existing = loaded.FirstOrDefault(f.FieldType.IsInstanceOfType);
				f.SetValue(target, existing ?? Add(NewObject(f.Name, null), f.FieldType));
			}
			else if (value != null && IsGroup(f.FieldType))
			{
				WireScripts(value);
			}
		}
	}

	/// <summary>A button press: the controller's method, or in a scene without one, any script's.</summary>
	public void Press(string method)
	{
		if (controller != null) controller.SendMessage(method);
		else foreach (Component c in loaded.ToList()) c.SendMessage(method, SendMessageOptions.DontRequireReceiver);
	}

	static IEnumerable<GameObject> Tree(GameObject go)
	{
		yield return go;
		for (int i = 0; i < go.transform.childCount; i++)
			foreach (GameObject child in Tree(go.transform.GetChild(i).gameObject)) yield return child;
	}

	/// <summary>What the screen shows: active menus, the HUD's texts, coins and points.</summary>
	public string Screen()
	{
		List<string> lines = new List<string>();
		object menus = controller == null ? null : controller.GetType().GetField("menus").GetValue(controller);
		if (menus != null)
		{
			IEnumerable<string> shown = menus.GetType().GetFields()
				.Where(f => f.GetValue(menus) is GameObject && ((GameObject)f.GetValue(menus)).activeInHierarchy).Select(f => f.Name);
			lines.Add("menus: " + string.Join(", ", shown));
		}
		if (controller == null)
			lines.Add("shown: " + string.Join(", ", loaded.Skip(setup).Select(c => c.gameObject).SelectMany(Tree).Where(go => go.activeInHierarchy).Select(go => go.name).Distinct()));
		foreach (GameObject go in Host.Objects.Where(o => o.activeInHierarchy))
		{
			Text text = go.GetComponent<Text>();
			if (text != null && text.text != "") lines.Add(go.name + ": " + text.text);
		}
		int world = GeneralSettings.currentWorld;
		int level = world == 0 ? GeneralSettings.points[GeneralSettings.currentLevel]
			: world == 1 ? GeneralSettings.world2Points[GeneralSettings.world2CurrentLevel] : GeneralSettings.world3Points[GeneralSettings.world3CurrentLevel];
		FieldInfo round = controller == null ? null : controller.GetType().GetField("pointsSum");
		lines.Add("coins: " + GeneralSettings.coins + "  level points: " + level + (round == null ? "" : "  round points: " + round.GetValue(controller)));
		return string.Join(Environment.NewLine, lines);
	}
}

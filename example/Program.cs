// The host: it does Unity's part for the game's scripts, as ../shared/DESIGN.md says. It puts the
// persistent objects in place, builds the scenes and prefabs by name (what the editor's scenes
// would hold), and reads commands from standard input, one a line, running a frame after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Host {
	static readonly Dictionary<string, Type> screens = new Dictionary<string, Type> {
		{ "MissionSelection", typeof(MissionSelectionController) },
		{ "WeaponSelection", typeof(WeaponSelectionUI) },
		{ "Store", typeof(InAppStoreUIController) },
		{ "InAppStore", typeof(InAppStoreUIController) },
		{ "PlaySceneJungleModified", typeof(GameSceneController) },
		{ "PauseMenu", typeof(CommonUIController) },
		{ "StageFailed", typeof(StageFailedUI) },
		{ "MissionComplete", typeof(MissionCompleteUIController) },
		{ "Quit", typeof(QuitUIController) } };
	static readonly List<Component> opened = new List<Component>();

	public static void Main() {
		Start();
		for (string line; !Player.quit && (line = Console.ReadLine()) != null; ) {
			try {
				Do(line);
			}
			catch (Exception e) {
				Console.WriteLine("error: " + e.GetBaseException().Message);
			}
		}
	}

	public static void Start() {
		Player.Reset();
		opened.Clear();
		Player.builder = Build;
		Keep("Admob").AddComponent<Admob>();
		Keep("GoogleAnalytics").AddComponent<GoogleAnalyticsV3>();
		Keep("IAB").AddComponent<InAppBilling>();
		Application.LoadLevel("MainMenu");
	}

	public static void Do(string line) {
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length == 0 ? "" : w[0]) {
		case "load": Application.LoadLevel(w[1]); break;
		case "open": Object.Instantiate(Resources.Load(w[1])); break;
		case "stage": Singleton<MissionReader>.Instance.setCurrentStage(int.Parse(w[1])); break;
		case "set":
			FieldInfo field = typeof(GameSceneController).GetField(w[1]);
			field.SetValue(Singleton<GameController>.Instance.gameSceneController, Convert.ChangeType(w[2], field.FieldType, CultureInfo.InvariantCulture));
			break;
		case "press":
			if (w.Length > 2)
				Newest().gameObject.SendMessage(w[1], int.Parse(w[2]));
			else
				Newest().gameObject.SendMessage(w[1]);
			break;
		case "click":
			GameObject item = ((MissionSelectionController)Newest()).MissionArray[int.Parse(w[1]) - 1];
			if (item.collider.enabled)
				item.SendMessage("OnClick");
			break;
		case "key": Player.keyDown = (KeyCode)Enum.Parse(typeof(KeyCode), w[1], true); break;
		case "wait": Player.Run(float.Parse(w[1], CultureInfo.InvariantCulture)); break;
		case "show": Show(); break;
		default: Console.WriteLine("commands: load SCENE, open PREFAB, stage N, set FIELD VALUE, press HANDLER [N], click N, key escape, wait SECONDS, show"); break;
		}
		Player.Frame();
	}

	static IEnumerable<Component> Open() {
		return opened.Where(s => Player.objects.Contains(s.gameObject));
	}

	// The newest screen still open.
	public static Component Newest() {
		return Open().Last();
	}

	static GameObject Keep(string tag) {
		GameObject g = new GameObject(tag);
		g.tag = tag;
		Object.DontDestroyOnLoad(g);
		return g;
	}

	static GameObject Build(string name) {
		Type type;
		if (!screens.TryGetValue(name, out type))
			return null;
		GameObject g = new GameObject(name);
		g.AddComponent<AudioSource>();
		Component screen = g.AddComponent(type);
		MissionSelectionController missions = screen as MissionSelectionController;
		if (missions != null) {
			missions.MissionArray = Children(g, "Mission", Singleton<MissionReader>.Instance.missions.Count);
			for (int i = 0; i < missions.MissionArray.Length; i++) {
				missions.MissionArray[i].AddComponent<Collider>().enabled = false;
				ItemClick item = missions.MissionArray[i].AddComponent<ItemClick>();
				item.missionNumber = i + 1;
				Fill(item);
			}
		}
		WeaponSelectionUI weapons = screen as WeaponSelectionUI;
		if (weapons != null) {
			weapons.guns = Children(g, "Gun", 5);
			weapons.specs = Children(g, "Specs", 5);
			foreach (GameObject o in weapons.guns.Skip(1).Concat(weapons.specs.Skip(1)))
				o.SetActive(false);
		}
		Fill(screen);
		opened.Add(screen);
		return g;
	}

	static GameObject Child(GameObject parent, string name) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static GameObject[] Children(GameObject parent, string name, int count) {
		return Enumerable.Range(1, count).Select(i => Child(parent, name + i)).ToArray();
	}

	// Each null public field gets a blank placeholder: a child with the label or tween, a child
	// left off for a GameObject, a clip named after the field.
	static void Fill(Component screen) {
		foreach (FieldInfo f in screen.GetType().GetFields())
			if (f.GetValue(screen) == null) {
				if (f.FieldType == typeof(UILabel) || f.FieldType == typeof(TweenAlpha))
					f.SetValue(screen, Child(screen.gameObject, f.Name).AddComponent(f.FieldType));
				else if (f.FieldType == typeof(GameObject)) {
					GameObject blank = Child(screen.gameObject, f.Name);
					blank.SetActive(false);
					f.SetValue(screen, blank);
				}
				else if (f.FieldType == typeof(AudioClip))
					f.SetValue(screen, new AudioClip { name = f.Name });
			}
	}

	static void Show() {
		foreach (Component screen in Open()) {
			Console.WriteLine(screen.gameObject.name + ":");
			Show(screen, "  ");
		}
	}

	// The script's labels, tweens and objects, and the fields of each mission item.
	static void Show(Component script, string indent) {
		foreach (FieldInfo f in script.GetType().GetFields().Where(f => f.DeclaringType.IsSubclassOf(typeof(MonoBehaviour)))) {
			object v = f.GetValue(script);
			if (v is UILabel)
				Console.WriteLine(indent + f.Name + " = " + ((UILabel)v).text + (((UILabel)v).enabled ? "" : " (hidden)"));
			if (v is TweenAlpha)
				Console.WriteLine(indent + f.Name + " alpha " + ((TweenAlpha)v).alpha);
			foreach (GameObject o in (v as GameObject[]) ?? new[] { v as GameObject })
				if (o != null) {
					Console.WriteLine(indent + o.name + (o.activeSelf ? " on" : " off"));
					foreach (ItemClick item in o.GetComponents<ItemClick>())
						Show(item, indent + "  ");
				}
		}
	}
}

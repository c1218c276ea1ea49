// The start: plays the engine's part for the game's scripts. It builds the scenes out of GameObjects
// (the engine's scene files are not part of this code), runs the frame loop and passes a person's
// commands, one a line on standard input, to the scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {
	const float Step = 0.02f;

	public static void Main () {
		Start ();
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
	}

	/// <summary>Registers the scenes by build index and name; the first frame loads scene 0.</summary>
	public static void Start () {
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Engine.Reset ();
		Engine.AddScene (0, "Splash", Splash);
		Engine.AddScene (1, "MainMenu", Menu);
		for (int i = 2; i < 14; i++) {
			int index = i;
			Engine.AddScene (i, LevelName (i), () => Level (index));
		}
		Engine.AddScene (14, "Store", StoreScene);
		Engine.AddScene (15, "loading", () => Make ("Cargando").AddComponent<Cargando> ());
		Application.LoadLevel (0);
	}

	/// <summary>wait SECONDS, call TYPE.METHOD [ARGS], key KEYCODE or show.</summary>
	public static void Run (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		try {
			switch (words [0]) {
			case "wait":
				for (int i = (int)Math.Round (float.Parse (words [1]) / Step); i > 0; i--)
					Engine.Frame (Step);
				break;
			case "key":
				Engine.PressKey (Enum.Parse<KeyCode> (words [1]));
				break;
			case "show":
				Show ();
				break;
			case "call":
				Call (words [1].Split ('.') [0], words [1].Split ('.') [1], words.Skip (2).ToArray ());
				break;
			default:
				Console.WriteLine ("unknown command: " + words [0]);
				break;
			}
		} catch (Exception e) {
			Console.WriteLine (((e as TargetInvocationException)?.InnerException ?? e).Message);
		}
	}

	/// <summary>As a UI button, slider or toggle does: the public method of the first active component of that type.</summary>
	static void Call (string type, string method, string[] args) {
		Component target = UnityEngine.Object.FindObjectsOfType<Component> ().FirstOrDefault (c => c.GetType ().Name == type)
			?? throw new ArgumentException ("no active " + type);
		MethodInfo m = target.GetType ().GetMethods ().FirstOrDefault (x => x.Name == method && x.GetParameters ().Length == args.Length)
			?? throw new ArgumentException ("no public " + type + "." + method + " of " + args.Length + " arguments");
		object[] values = m.GetParameters ().Select ((p, i) => p.ParameterType == typeof (GameObject)
			? Engine.Objects.First (o => o.name == args [i])
			: Convert.ChangeType (args [i], p.ParameterType)).ToArray ();
		m.Invoke (target, values);
	}

	static void Show () {
		Console.WriteLine ("scene " + Application.loadedLevel + " " + Application.loadedLevelName);
		foreach (GameObject o in Engine.Objects.Where (o => o.activeInHierarchy)) {
			Text text = o.GetComponent<Text> ();
			Button button = o.GetComponent<Button> ();
			Console.WriteLine ("  " + o.name + (text != null ? " \"" + text.text.Replace ("\n", " ") + "\"" : "")
				+ (button != null ? button.interactable ? " [can click]" : " [locked]" : ""));
		}
	}

	static GameObject Make (string name, GameObject parent = null, bool active = true) {
		GameObject o = new GameObject (name);
		if (parent != null)
			o.transform.parent = parent.transform;
		o.SetActive (active);
		return o;
	}

	static Text Label (string name, GameObject parent, string text = "") {
		Text label = Make (name, parent).AddComponent<Text> ();
		label.text = text;
		return label;
	}

	static Button MakeButton (string name, GameObject parent, string label, bool active = true) {
		GameObject o = Label (name, parent, label).gameObject;
		o.SetActive (active);
		return o.AddComponent<Button> ();
	}

	static Renderer Model (string name, GameObject parent) {
		Renderer r = Make (name, parent).AddComponent<Renderer> ();
		r.materials = new[] { new Material (), new Material (), new Material () };
		return r;
	}

	/// <summary>Ten skins: a rider texture, a helmet and a bike colour each.</summary>
	static void Skins (GameObject o) {
		Colors_Textures ct = o.AddComponent<Colors_Textures> ();
		ct.Tex_Player = new List<Texture> ();
		ct.Col_Helmet = new List<Color> ();
		ct.Col_ATV = new List<Color> ();
		for (int i = 0; i < 10; i++) {
			ct.Tex_Player.Add (new Texture { name = "Rider " + i });
			ct.Col_Helmet.Add (new Color (i / 10f, 0, 1));
			ct.Col_ATV.Add (new Color (1, i / 10f, 0));
		}
	}

	static string LevelName (int index) {
		return index < 8 ? "Desert" + (index - 1) : "Snow" + (index - 7);
	}

	static void Splash () {
		Make ("Splash").AddComponent<SplashWait> ();
		GameObject kept = Make ("Loading_Manager");
		kept.AddComponent<DontDestroy_OnLOad> ();
		Loading_Manager lm = kept.AddComponent<Loading_Manager> ();
		kept.AddComponent<Ad> ();
		kept.AddComponent<Never_Sleep> ();
		lm.Loading_Screen = Label ("Loading", kept, "Loading...").gameObject;
		lm.Black_Screen = Make ("Black", kept, false);
		lm.Button_Screen = MakeButton ("Start", kept, "Start", false).gameObject;
		Make ("Admob").AddComponent<Admob> ().admobId = "YOUR_ADMOB_ID";
	}

	static void Menu () {
		MainMenu menu = Make ("MainMenu").AddComponent<MainMenu> ();
		menu.Panel_Main_Menu = Make ("Panel_Main_Menu");
		Button_Blink blink = MakeButton ("Play", menu.Panel_Main_Menu, "Play").gameObject.AddComponent<Button_Blink> ();
		blink.minScale = Vector3.one;
		blink.maxScale = Vector3.one * 1.2f;
		blink.Interval = 0.5f;
		blink.Speed = 5;
		MakeButton ("Store", menu.Panel_Main_Menu, "Store");
		menu.Panel_Level_Selection = Make ("Panel_Level_Selection");
		menu.LevelGreen = new List<Button> ();
		menu.LevelSnow = new List<Button> ();
		for (int i = 2; i < 14; i++)
			(i < 8 ? menu.LevelGreen : menu.LevelSnow).Add (MakeButton (LevelName (i), menu.Panel_Level_Selection, LevelName (i)));
		GameObject music = Make ("Audio_Manager");
		music.AddComponent<AudioSource> ();
		Audio_Manager audio = music.AddComponent<Audio_Manager> ();
		audio.Image_Button = MakeButton ("Audio", null, "Audio").gameObject.AddComponent<Image> ();
		audio.Audio_ON = new Sprite { name = "Audio ON" };
		audio.Audio_OFF = new Sprite { name = "Audio OFF" };
		Make ("EraseData").AddComponent<EraseData> ();
		Make ("AnalyticsCode").AddComponent<AnalyticsCode> ();
	}

	/// <summary>Desert levels 1-6 at build indices 2-7, Snow levels 1-6 at 8-13.</summary>
	static void Level (int index) {
		Skins (Make ("Main Camera").AddComponent<Camera> ().gameObject);
		GameObject waypoint = Make ("Point", null, false);
		waypoint.AddComponent<punto> ();
		Collider zone = waypoint.AddComponent<Collider> ();
		zone.isTrigger = true;
		zone.radius = 5;
		GameObject meta = Make ("Meta");
		meta.AddComponent<Goal> ();
		Collider line = meta.AddComponent<Collider> ();
		line.isTrigger = true;
		line.radius = 2;
		GameManager gm = Make ("GameManager").AddComponent<GameManager> ();
		gm.LevelNumber = index < 8 ? index - 1 : index - 7;
		gm.envType = index < 8 ? GameManager.EnvironmentType.Desert : GameManager.EnvironmentType.Snow;
		gm.puntoT = waypoint.transform;
		gm.meta = meta;
		gm.FinishMenu = Make ("FinishMenu", null, false);
		gm.textoFinal = Label ("Result", gm.FinishMenu);
		gm.T_Win = Label ("Reward", gm.FinishMenu);
		gm.T_Total = Label ("Total", gm.FinishMenu);
		gm.continueButton = MakeButton ("Continue", gm.FinishMenu, "");
		LevelButton next = gm.continueButton.gameObject.AddComponent<LevelButton> ();
		int following = index < 13 ? index + 1 : 2;
		next.OpenLevel = LevelName (following);
		next.RequiredLevel = LevelName (index);
		next.numeroDeNivel = following - 1;
		Make ("ComienzoDeNiveles").AddComponent<ComienzoDeNiveles> ().numeroLevel1 = 2;
		gm.Negro = Make ("Negro").AddComponent<Image> ();
		GameObject cars = Make ("_Cars");
		Car (cars, "Player", 0, 20, true);
		Car (cars, "Car 1", -3, 12, false);
		Car (cars, "Car 2", 3, 14, false);
		Car (cars, "Car 3", -6, 16, false);
		Label ("Timer", null).gameObject.AddComponent<Cronometro> ();
		Make ("UI_Manager").AddComponent<UI_Manager> ().Canvas_Pause = Make ("Canvas_Pause", null, false);
		Make ("Sky").AddComponent<skyboxCUBO> ();
		GameObject flag = Make ("Flag");
		flag.AddComponent<Animation> ();
		flag.AddComponent<AnimacionSpeed> ();
	}

	/// <summary>A car placed above the start, with its helmet, rider and bike.</summary>
	static void Car (GameObject cars, string name, float x, float speed, bool human) {
		GameObject o = Make (name, cars);
		o.transform.position = new Vector3 (x, 2, 0);
		PlayerCar car = o.AddComponent<PlayerCar> ();
		car.Human = human;
		car.speed = speed;
		o.AddComponent<Collider> ().radius = 1;
		MySkin skin = o.AddComponent<MySkin> ();
		skin.isRandom = !human;
		skin.rHelmet = Model ("Helmet", o);
		skin.rPlayer = Model ("Rider", o);
		skin.rATV = Model ("Bike", o);
	}

	static void StoreScene () {
		GameObject cam = Make ("Main Camera");
		cam.AddComponent<Camera> ();
		Skins (cam);
		Store store = cam.AddComponent<Store> ();
		store.PriceATV = store.PricePlayer = 100;
		store.rHelmet = Model ("Helmet", null);
		store.rPlayer = Model ("Rider", null);
		store.rATV = Model ("Bike", null);
		store.rATV.gameObject.AddComponent<Obj_Rotate> ().speed = 30;
		store.ButtonBuyATV = MakeButton ("Buy ATV", null, "Buy").gameObject;
		store.ButtonSelectATV = MakeButton ("Select ATV", null, "Select").gameObject;
		store.ButtonBuyPlayer = MakeButton ("Buy Player", null, "Buy").gameObject;
		store.ButtonSelectPlayer = MakeButton ("Select Player", null, "Select").gameObject;
		store.T_PriceATV = Label ("ATV Price", null);
		store.T_PricePlayer = Label ("Player Price", null);
		store.T_Money = Label ("Money", null);
		store.Prompt = Make ("Prompt", null, false);
		Label ("Prompt Label", store.Prompt, "Not enough money");
		Video_Ad_Store video = Make ("Video_Ad_Store").AddComponent<Video_Ad_Store> ();
		video.panel_reward_ok = Label ("Reward", null, "You got $150").gameObject;
		Video_Ad_Button_Blink blink = Make ("Video_Ad_Button_Blink").AddComponent<Video_Ad_Button_Blink> ();
		blink.VAS = video;
		blink.Button_Ad = MakeButton ("Watch Video", null, "Watch a video for $150").transform;
		blink.Max_Scale = 1.2f;
		blink.Interval = 0.5f;
		blink.Speed = 5;
	}
}

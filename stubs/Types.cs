// Stand-in for the Unity engine's values, components and static services (UnityEngine,
// UnityEngine.SceneManagement): only what the game's scripts and the example call. Not Unity's code.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static bool operator == (Vector3 a, Vector3 b) { return Distance (a, b) < 1e-5f; }
		public static bool operator != (Vector3 a, Vector3 b) { return !(a == b); }

		public static float Distance (Vector3 a, Vector3 b) {
			Vector3 d = a - b;
			return MathF.Sqrt (d.x * d.x + d.y * d.y + d.z * d.z);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t) {
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			float distance = Distance (current, target);
			return distance <= maxDistanceDelta ? target : current + (target - current) * (maxDistanceDelta / distance);
		}
	}

	public struct Quaternion {
		public float x, y, z, w;
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color black { get { return new Color (0, 0, 0); } }
	}

	public class Texture : Object {
	}

	public class Sprite : Object {
	}

	public class Material : Object {
		public Color color;
		public Texture mainTexture;
	}

	public class TextAsset : Object {
		public string text;
	}

	public class Renderer : Component {
		public Material[] materials;
		public Material material { get { return materials [0]; } }
	}

	public class Camera : Behaviour {
		public static Camera main { get { return Object.FindObjectOfType<Camera> (); } }
	}

	/// <summary>A radius stands in for the collider's shape.</summary>
	public class Collider : Component {
		public bool isTrigger;
		public float radius;
	}

	public class AudioSource : Behaviour {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AnimationState {
		public float speed = 1;
	}

	public class Animation : Behaviour {
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();
		public AnimationState this [string name] { get { return states.TryGetValue (name, out var s) ? s : states [name] = new AnimationState (); } }
	}

	public class AsyncOperation {
		public bool isDone;
		public float progress { get { return isDone ? 1 : 0; } }
	}

	public enum HideFlags { None }
	public enum RuntimePlatform { WindowsEditor, Android }
	public enum KeyCode { Space }

	public class ExecuteInEditMode : Attribute {
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class Screen {
		public static int sleepTimeout = -2;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Mathf {
		public static int FloorToInt (float f) {
			return (int)MathF.Floor (f);
		}
	}

	public static class Time {
		public static float deltaTime, timeScale = 1;
		internal static float time;
	}

	public static class Input {
		public static bool GetKeyUp (KeyCode key) {
			return Engine.keyUp == key;
		}
	}

	public static class QualitySettings {
		public static int level;

		public static void SetQualityLevel (int index) {
			level = index;
		}
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue) {
			return prefs.TryGetValue (key, out object v) ? (int)v : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue) {
			return prefs.TryGetValue (key, out object v) ? (float)v : defaultValue;
		}

		public static void SetInt (string key, int value) {
			prefs [key] = value;
		}

		public static void SetFloat (string key, float value) {
			prefs [key] = value;
		}

		public static void Save () {
		}

		public static void DeleteAll () {
			prefs.Clear ();
		}
	}

	/// <summary>Reads Resources/&lt;path&gt;.txt beside the program as a TextAsset.</summary>
	public static class Resources {
		public static Object Load (string path) {
			string file = Path.Combine (AppContext.BaseDirectory, "Resources", path + ".txt");
			return File.Exists (file) ? new TextAsset { name = path, text = File.ReadAllText (file) } : null;
		}
	}

	public static class Application {
		public static RuntimePlatform platform = RuntimePlatform.Android;
		public static int loadedLevel { get { return Engine.loaded; } }
		public static string loadedLevelName { get { return Engine.scenes [Engine.loaded].name; } }

		/// <summary>The load happens at the start of the next frame.</summary>
		public static void LoadLevel (int index) {
			Engine.pending = index;
		}

		public static void LoadLevel (string name) {
			foreach (var scene in Engine.scenes)
				if (scene.Value.name == name)
					LoadLevel (scene.Key);
		}

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
		}

		public static bool CanStreamedLevelBeLoaded (int levelIndex) {
			return Engine.scenes.ContainsKey (levelIndex);
		}

		public static float GetStreamProgressForLevel (int levelIndex) {
			return CanStreamedLevelBeLoaded (levelIndex) ? 1 : 0;
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
		public int buildIndex;
	}

	public static class SceneManager {
		public static Scene GetActiveScene () {
			return new Scene { name = Application.loadedLevelName, buildIndex = Application.loadedLevel };
		}

		public static void LoadScene (string sceneName) {
			Application.LoadLevel (sceneName);
		}

		public static AsyncOperation LoadSceneAsync (int sceneBuildIndex) {
			Application.LoadLevel (sceneBuildIndex);
			return Engine.operation = new AsyncOperation ();
		}
	}
}

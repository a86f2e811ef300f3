// Stand-in for the Unity engine: only the members the scripts call. It draws nothing and reaches no
// device; it prints a line a frame of what OnGUI drew, and a line an engine action.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum KeyCode { Escape }
	public enum AndroidActivityIndicatorStyle { Large }

	public class Object { public string name; }
	public class Texture : Object {}
	public class Texture2D : Texture {}
	public class GUISkin : Object {}
	public class AndroidJavaClass {}
	public class AndroidJavaObject {}
	public class GUIStyleState { public Texture2D background; }

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState (), hover = new GUIStyleState (), active = new GUIStyleState ();
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds) {}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x; this.y = y; this.width = width; this.height = height;
		}
	}

	public class GameObject : Object
	{
		bool active = true;

		public GameObject gameObject { get { return this; } }

		public void SetActive (bool value)
		{
			if (value != active)
				Console.WriteLine (name + (value ? " switched on" : " switched off"));
			active = value;
		}
	}

	public class MonoBehaviour : Object
	{
		public MonoBehaviour ()
		{
			Screen.loading = true;
			// As Unity's serializer does from the scene, a component's public styles start filled.
			foreach (var field in GetType ().GetFields ())
				if (field.FieldType == typeof (GUIStyle))
					field.SetValue (this, new GUIStyle ());
		}

		public void StartCoroutine (IEnumerator routine)
		{
			// Runs the whole routine at once inside this call, so a yielded WaitForSeconds causes
			// no wait; Unity instead resumes a coroutine over later frames.
			while (routine.MoveNext ()) {}
		}
	}

	public static class Screen
	{
		internal static bool loading;
		public static int width { get { return Size (1280); } }
		public static int height { get { return Size (720); } }

		// As in Unity, the screen can't be read while the scene constructs its components, only from
		// Awake on.
		static int Size (int size)
		{
			if (loading)
				throw new InvalidOperationException ("Screen is not allowed to be read from a MonoBehaviour constructor; read it in Awake or Start");
			return size;
		}
	}

	public static class Input
	{
		internal static bool escape;
		internal static float[] tap;

		public static bool GetKeyDown (KeyCode key)
		{
			return key == KeyCode.Escape && escape;
		}
	}

	public static class GUI
	{
		public static GUISkin skin;
		internal static List<string> drawn = new List<string> ();

		public static void DrawTexture (Rect position, Texture image)
		{
			drawn.Add ("texture " + image?.name);
		}

		public static bool Button (Rect position, string text)
		{
			return Button (position, text, null);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			drawn.Add ($"button {(style == null ? text : style.normal.background?.name)} ({position.x:0},{position.y:0} {position.width:0}x{position.height:0})");
			var t = Input.tap;
			return t != null && t[0] >= position.x && t[0] < position.x + position.width && t[1] >= position.y && t[1] < position.y + position.height;
		}

		public static void Label (Rect position, string text)
		{
			drawn.Add ("label " + text);
		}
	}

	public static class Application
	{
		internal static bool quitting;

		public static void LoadLevel (int index)
		{
			Console.WriteLine ("level " + index + " loaded");
		}

		public static void OpenURL (string url)
		{
			Console.WriteLine ("URL opened: " + url);
		}

		public static void Quit ()
		{
			Console.WriteLine ("application quit");
			quitting = true;
		}
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle (AndroidActivityIndicatorStyle style)
		{
			Console.WriteLine ("activity indicator style " + style);
		}

		public static void StartActivityIndicator ()
		{
			Console.WriteLine ("activity indicator started");
		}
	}

	public static class Resources
	{
		public static Object Load (string path)
		{
			return File.Exists (Path.Combine (AppContext.BaseDirectory, "Resources", path + ".png")) ? new Texture2D { name = path } : null;
		}

		public static Object Load (string path, Type systemTypeInstance)
		{
			// The type is ignored here, unlike Unity, which returns only an asset of that type.
			return Load (path);
		}
	}

	public static class PlayerPrefs
	{
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs = File.Exists (file) ? File.ReadLines (file).Select (l => l.Split ('=', 2)).ToDictionary (p => p[0], p => p[1]) : new Dictionary<string, string> ();

		public static string GetString (string key)
		{
			return prefs.GetValueOrDefault (key, "");
		}

		public static void SetString (string key, string value)
		{
			prefs[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		}
	}

	// The engine's player loop: Awake and Start once, then a frame a line of input, Update then OnGUI,
	// called by name as Unity does, until the input ends or the application quits.
	public static class PlayerLoop
	{
		public static void Run (MonoBehaviour script, TextReader input)
		{
			Application.quitting = false;
			Screen.loading = false;
			Call (script, "Awake");
			Call (script, "Start");
			for (string line; !Application.quitting && (line = input.ReadLine ()) != null;) {
				var w = line.Split (' ');
				Input.escape = line == "esc";
				Input.tap = w.Length == 3 && w[0] == "tap" && float.TryParse (w[1], out var x) && float.TryParse (w[2], out var y) ? new[] { x, y } : null;
				GUI.drawn.Clear ();
				Call (script, "Update");
				// OnGUI runs once a frame here, while Unity may call it several times a frame,
				// once per GUI event.
				Call (script, "OnGUI");
				Console.WriteLine ("frame: " + string.Join (" | ", GUI.drawn));
			}
		}

		static void Call (MonoBehaviour script, string method)
		{
			// GetMethod with just a name finds only public methods, so a private Awake, Start,
			// Update or OnGUI is never called here, unlike Unity, which calls them too.
			script.GetType ().GetMethod (method)?.Invoke (script, null);
		}
	}
}

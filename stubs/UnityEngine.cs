// A plain stand-in for the Unity engine, with only the members that src/ calls. It draws and plays
// nothing: what the engine or the phone is asked to do is printed on standard output, a line each.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityScript.Lang
{
}

namespace UnityEngine
{
	public class Texture
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip
	{
	}

	public class GUIStyle
	{
	}

	public class GUISkin
	{
	}

	public enum KeyCode { None, Escape }

	public enum RuntimePlatform { Android, WindowsEditor }

	public enum AndroidActivityIndicatorStyle { Large }

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}

	public class AudioSource
	{
		public virtual void PlayOneShot ( AudioClip clip, float volumeScale  )
		{
			Console.WriteLine("PlayOneShot " + volumeScale);
		}
	}

	public class MonoBehaviour
	{
		public AudioSource audio = new AudioSource();

		// Runs the routine at once up to its first yield, as Unity does.
		public virtual void StartCoroutine ( IEnumerator routine  )
		{
			routine.MoveNext();
		}
	}

	public static class Screen
	{
		public static int width = 1280;

		public static int height = 720;
	}

	public static class Input
	{
		// The key that is down in this frame, set by whoever plays the engine's part.
		public static KeyCode keyDown;

		public static bool GetKeyDown ( KeyCode key  )
		{
			return key == keyDown;
		}
	}

	public static class GUI
	{
		// This frame's click in pixels from the top left, or null; set by whoever plays the engine's part.
		public static (float x, float y)? click;

		public static bool Button ( Rect r, string text, GUIStyle style  )
		{
			return click is (float x, float y) && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height;
		}

		public static void DrawTexture ( Rect r, Texture image  )
		{
		}
	}

	public static class PlayerPrefs
	{
		static readonly string path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		static readonly Dictionary<string, string> prefs = File.Exists(path)
			? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1])
			: new Dictionary<string, string>();

		public static string GetString ( string key  )
		{
			return prefs.GetValueOrDefault(key, string.Empty);
		}

		public static void SetString ( string key, string value  )
		{
			prefs[key] = value;
		}

		public static void Save ()
		{
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}
	}

	public static class Application
	{
		public static RuntimePlatform platform = RuntimePlatform.Android;

		public static bool quitAsked;

		public static void LoadLevel ( string name  )
		{
			Console.WriteLine("LoadLevel " + name);
		}

		public static void OpenURL ( string url  )
		{
			Console.WriteLine("OpenURL " + url);
		}

		public static void Quit ()
		{
			quitAsked = true;
			Console.WriteLine("Quit");
		}
	}

	public static class Handheld
	{
		public static void SetActivityIndicatorStyle ( AndroidActivityIndicatorStyle style  )
		{
			Console.WriteLine("SetActivityIndicatorStyle " + style);
		}

		public static void StartActivityIndicator ()
		{
			Console.WriteLine("StartActivityIndicator");
		}
	}
}

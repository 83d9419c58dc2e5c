// Stand-in for the Unity engine's runtime: time, input, screen, level loading, saved settings, the
// log and the GUI. The host sets the input, the screen and the time; drawing draws nothing.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Debug
	{
		public static void Log(object message)
		{
			System.Console.WriteLine(message);
		}
	}

	public class Time
	{
		public static float time { get; private set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float fixedDeltaTime = 0.02f;

		// Called by the host once a frame.
		public static void Advance(float seconds)
		{
			time += seconds;
			timeSinceLevelLoad += seconds;
		}
	}

	public class Screen
	{
		public static int width = 480;
		public static int height = 320;
	}

	public class Input
	{
		static bool held, down;

		/// <summary>
		/// In screen pixels from the bottom left.
		/// </summary>
		public static Vector3 mousePosition { get; private set; }

		public static bool GetMouseButton(int button)
		{
			return held;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return down;
		}

		// Called by the host once a frame: where the pointer is and whether the button is held.
		public static void SetMouse(Vector3 position, bool pressed)
		{
			mousePosition = position;
			down = pressed && !held;
			held = pressed;
		}
	}

	public class Application
	{
		// With no build settings here, a level gets its index when it is first loaded.
		static List<string> levels = new List<string>();

		public static string loadedLevelName { get; private set; }
		public static int loadedLevel { get; private set; }

		public static void LoadLevel(string name)
		{
			if (!levels.Contains(name))
			{
				levels.Add(name);
			}
			LoadLevel(levels.IndexOf(name));
		}

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			loadedLevelName = levels[index];
			GameObject.scene.Clear();
			Time.timeSinceLevelLoad = 0.0f;
			Debug.Log("Level loaded: " + loadedLevelName);
		}
	}

	public class PlayerPrefs
	{
		static SortedDictionary<string, int> values = new SortedDictionary<string, int>();

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		// Writes every key as a name=value line to PlayerPrefs.txt in the working folder.
		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, int> pair in values)
			{
				lines.Add(pair.Key + "=" + pair.Value);
			}
			File.WriteAllLines("PlayerPrefs.txt", lines);
			Debug.Log("PlayerPrefs saved: " + string.Join(" ", lines));
		}
	}

	public class Texture2D
	{
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUI
	{
		public static Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(1.0f, 1.0f, 1.0f));

		/// <summary>
		/// True when the button went down this frame inside position, as the matrix maps it onto
		/// the screen (GUI space runs down from the top).
		/// </summary>
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Vector3 p = new Vector3(Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0.0f);
			return Input.GetMouseButtonDown(0) && position.Contains(matrix.Unmap(p));
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
		}
	}
}

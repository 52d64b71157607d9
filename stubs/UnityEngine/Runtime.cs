// Stand-in for the Unity 4 engine: time, levels, saved settings, input, the web, the log and the
// immediate-mode GUI.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		/// <summary>Scaled by timeScale; 0 freezes time, WaitForSeconds and InvokeRepeating.</summary>
		public static float time => (float)Engine.time;
		public static float deltaTime => Engine.delta;
		public static float timeScale = 1;
	}

	public static class Application
	{
		internal static readonly List<string> levels = new List<string>();
		public static string loadedLevelName { get; internal set; } = "";
		public static int loadedLevel => Math.Max(0, levels.IndexOf(loadedLevelName));
		/// <summary>The load happens at the end of the frame.</summary>
		public static void LoadLevel(string name) => Engine.pendingLevel = name;
		public static void LoadLevel(int index) => LoadLevel(index < levels.Count ? levels[index] : loadedLevelName);
		public static AsyncOperation LoadLevelAsync(string name)
		{
			LoadLevel(name);
			return Engine.pendingLoad = new AsyncOperation();
		}
		public static void Quit() => Host.quitAsked = true;
	}

	/// <summary>Kept in memory, and in the file PLAYERPREFS_FILE names when it is set.</summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		static string File => Environment.GetEnvironmentVariable("PLAYERPREFS_FILE");

		internal static void Reset() => prefs = null;

		static Dictionary<string, object> Prefs
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				if (!string.IsNullOrEmpty(File) && System.IO.File.Exists(File))
					foreach (JsonProperty p in JsonDocument.Parse(System.IO.File.ReadAllText(File)).RootElement.EnumerateObject())
						prefs[p.Name] = p.Value.ValueKind == JsonValueKind.Number ? p.Value.GetInt32() : (object)p.Value.GetString();
				return prefs;
			}
		}

		static void Save()
		{
			if (!string.IsNullOrEmpty(File)) System.IO.File.WriteAllText(File, JsonSerializer.Serialize(prefs));
		}

		public static bool HasKey(string key) => Prefs.ContainsKey(key);
		public static int GetInt(string key) => Prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static string GetString(string key) => Prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void SetInt(string key, int value) { Prefs[key] = value; Save(); }
		public static void SetString(string key, string value) { Prefs[key] = value; Save(); }
		public static void DeleteAll() { Prefs.Clear(); Save(); }
	}

	public static class Screen
	{
		public static int width => Host.screenWidth;
		public static int height => Host.screenHeight;
		public static bool lockCursor;
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
	}

	/// <summary>What the host set, with the mouse's press and release seen for one frame each.</summary>
	public static class Input
	{
		static readonly bool[] held = new bool[3], before = new bool[3];
		internal static GameObject clickTarget;

		internal static void NextFrame()
		{
			Array.Copy(held, before, 3);
			Array.Copy(Host.mouseButtons, held, 3);
		}
		internal static void Reset() { Array.Clear(held); Array.Clear(before); clickTarget = null; }

		public static bool GetMouseButton(int button) => held[button];
		public static bool GetMouseButtonDown(int button) => held[button] && !before[button];
		public static bool GetMouseButtonUp(int button) => !held[button] && before[button];
		public static Vector3 mousePosition => Host.mousePosition;
		public static float GetAxis(string axisName) => Host.axes.TryGetValue(axisName, out float v) ? v : 0;
		public static Vector3 acceleration => Host.acceleration;
		public static bool GetKey(KeyCode key) => Host.keys.Contains(key);
		public static Touch GetTouch(int index) => new Touch
		{
			phase = GetMouseButtonDown(0) ? TouchPhase.Began : GetMouseButtonUp(0) ? TouchPhase.Ended
				: GetAxis("Mouse X") != 0 || GetAxis("Mouse Y") != 0 ? TouchPhase.Moved : TouchPhase.Stationary
		};
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal object wait;
		internal double until;
		internal int frame;
		internal bool done;
	}

	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get; internal set; }
	}

	/// <summary>
	/// A real HTTP GET in the background, sent to WWW_HOST (host:port on this machine) with the
	/// URL's path; with WWW_HOST unset it fails at once and sends nothing.
	/// </summary>
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		volatile bool done;
		string failure, body;

		public WWW(string url)
		{
			string host = Environment.GetEnvironmentVariable("WWW_HOST");
			if (string.IsNullOrEmpty(host)) { failure = "no network: WWW_HOST is not set"; done = true; return; }
			string target = "http://" + host + new Uri(url).PathAndQuery;
			Task.Run(async () =>
			{
				try
				{
					HttpResponseMessage answer = await http.GetAsync(target);
					body = await answer.Content.ReadAsStringAsync();
					if (!answer.IsSuccessStatusCode) failure = (int)answer.StatusCode + " " + answer.ReasonPhrase;
				}
				catch (Exception e) { failure = e.Message; }
				done = true;
			});
		}

		public bool isDone => done;
		public string error => done ? failure : null;
		public string text => done ? body ?? "" : "";
	}

	/// <summary>The player's log: standard error, so that the host's own output stays readable.</summary>
	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		public static void LogException(Exception exception) => Console.Error.WriteLine(exception);
		public static void DrawLine(Vector3 start, Vector3 end, Color color) => Console.Error.WriteLine("line " + start + " " + end);
	}

	/// <summary>The phone's motor: nothing to shake here.</summary>
	public static class Handheld
	{
		public static void Vibrate() => Debug.Log("vibrate");
	}

	public static class Resources
	{
		/// <summary>The prefab the host registered under that path, or null.</summary>
		public static Object Load(string path) => Engine.resources.TryGetValue(path, out Object o) ? o : null;
		public static T Load<T>(string path) where T : Object => Load(path) as T;
	}

	public static class SystemInfo
	{
		public static bool supportsImageEffects = true;
	}

	public enum Space { World, Self }
	public enum HideFlags { None, HideAndDontSave }
	public enum KeyCode { None, B }
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}
	public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
	public sealed class ExecuteInEditMode : Attribute { }

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	/// <summary>What one OnGUI call drew: a label's text or a texture's name (null allowed).</summary>
	public record GuiItem(string Kind, string Text, Rect Rect);

	/// <summary>Draws into a list that the host reads after each frame.</summary>
	public static class GUI
	{
		internal static readonly List<GuiItem> items = new List<GuiItem>();
		static readonly GUISkin defaultSkin = new GUISkin();
		static GUISkin skinValue;
		public static GUISkin skin { get => skinValue ?? defaultSkin; set => skinValue = value; }
		public static Matrix4x4 matrix;
		public static Color color;

		/// <summary>Each OnGUI call starts from the default skin, matrix and colour.</summary>
		internal static void BeginCall()
		{
			skinValue = null;
			defaultSkin.label.alignment = TextAnchor.UpperLeft;
			matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
			color = Color.white;
		}

		public static void Label(Rect position, string text) => items.Add(new GuiItem("Label", text, position));
		public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);
		public static void DrawTexture(Rect position, Texture image) => items.Add(new GuiItem("Texture", image ? image.name : null, position));

		/// <summary>Returns what it was given, unless the host has set a new value.</summary>
		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount)
		{
			foreach (string text in texts) items.Add(new GuiItem("Grid", text, position));
			return (int)Host.TakeControl(selected);
		}
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) => Host.TakeControl(value);
	}
}

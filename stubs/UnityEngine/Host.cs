// Stand-in for the Unity 4 engine: the host's part. The engine has no public form for these; the
// example and the tests use them to do the engine's part around the scripts.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>The mouse buttons held, as the next frame sees them.</summary>
		public static readonly bool[] mouseButtons = new bool[3];
		public static Vector3 mousePosition;
		/// <summary>The phone's tilt.</summary>
		public static Vector3 acceleration;
		public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static int screenWidth = 1920, screenHeight = 1080;
		/// <summary>A new value for the next GUI.SelectionGrid or GUI.VerticalSlider.</summary>
		public static float? control;
		public static bool quitAsked;
		/// <summary>Called with the level's name after a level load has emptied the scene.</summary>
		public static Action<string> sceneBuilder;

		/// <summary>What the last frame's OnGUI calls drew.</summary>
		public static IReadOnlyList<GuiItem> drawn => GUI.items;
		public static List<string> labels => GUI.items.Where(i => i.Kind == "Label").Select(i => i.Text).ToList();

		/// <summary>Empties the scene, prefabs, PlayerPrefs, time, input, the GUI list and the level.</summary>
		public static void Reset()
		{
			Engine.Reset();
			PlayerPrefs.Reset();
			Input.Reset();
			GUI.items.Clear();
			Time.timeScale = 1;
			Array.Clear(mouseButtons);
			mousePosition = acceleration = Vector3.zero;
			axes.Clear();
			keys.Clear();
			screenWidth = 1920;
			screenHeight = 1080;
			control = null;
			quitAsked = false;
			sceneBuilder = null;
			Application.levels.Clear();
			Application.loadedLevelName = "";
			SystemInfo.supportsImageEffects = true;
			Screen.lockCursor = false;
		}

		/// <summary>One frame, delta seconds long before Time.timeScale.</summary>
		public static void Frame(float delta = 0.02f) => Engine.Frame(delta);

		public static void Run(float seconds, float delta = 0.02f)
		{
			for (int i = 0, n = (int)Math.Round(seconds / delta); i < n; i++) Frame(delta);
		}

		/// <summary>A press on the object (null: on nothing) in one frame and the release in the next.</summary>
		public static void Click(GameObject target)
		{
			Press(target);
			Release();
		}

		/// <summary>One frame with the left button pressed on the object; it stays held.</summary>
		public static void Press(GameObject target)
		{
			Input.clickTarget = target;
			mouseButtons[0] = true;
			Frame();
		}

		public static void Release()
		{
			mouseButtons[0] = false;
			Frame();
			Input.clickTarget = null;
		}

		/// <summary>
		/// Keeps the object out of the scene (make it one before adding its scripts, which then get
		/// no messages), and registers it under a Resources path when one is given.
		/// </summary>
		public static GameObject Prefab(GameObject obj, string resourcesPath = null)
		{
			obj.prefab = true;
			if (resourcesPath != null) Engine.resources[resourcesPath] = obj;
			return obj;
		}

		/// <summary>Calls a message on every script of the object, with any number of values.</summary>
		public static bool Message(GameObject target, string methodName, params object[] values) => Engine.Send(target, methodName, values);

		internal static float TakeControl(float given)
		{
			float value = control ?? given;
			control = null;
			return value;
		}
	}
}

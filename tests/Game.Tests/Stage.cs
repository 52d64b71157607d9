// The engine stand-in is global: the tests run one at a time, each on an emptied engine.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Stage
{
	/// <summary>The levels loaded since the test began.</summary>
	protected readonly List<string> loads = new List<string>();

	protected Stage()
	{
		Host.Reset();
		Host.sceneBuilder = loads.Add;
	}

	protected static GameObject Obj(string name, string tag = "Untagged") => new GameObject(name) { tag = tag };

	/// <summary>
	/// The script on a new object, its empty GameObject, AudioSource and texture fields filled as a
	/// scene would fill them, and set, before its Awake.
	/// </summary>
	protected static T Add<T>(GameObject go = null, System.Action<T> set = null) where T : Component
	{
		go = go ?? new GameObject(typeof(T).Name);
		bool active = go.activeSelf;
		go.SetActive(false);
		T script = go.AddComponent<T>();
		foreach (var f in typeof(T).GetFields())
			if (f.GetValue(script) == null)
			{
				if (f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
				else if (f.FieldType == typeof(AudioSource)) f.SetValue(script, new GameObject(f.Name).AddComponent<AudioSource>());
				else if (f.FieldType.IsAssignableFrom(typeof(Texture2D))) f.SetValue(script, new Texture2D(64, 32) { name = f.Name });
			}
		set?.Invoke(script);
		go.SetActive(active);
		return script;
	}

	protected static void Frames(int count)
	{
		for (int i = 0; i < count; i++) Host.Frame();
	}
}

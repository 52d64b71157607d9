// The engine stand-in is global: the tests run one at a time, each on an emptied engine.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Stage
{
	protected Stage() => Host.Reset();

	/// <summary>A scene object with the named scripts added.</summary>
	protected static GameObject Obj(string name, params System.Type[] scripts)
	{
		var go = new GameObject(name);
		foreach (System.Type t in scripts) go.AddComponent(t);
		return go;
	}
}

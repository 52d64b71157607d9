// Stand-in for the Unity engine's UI namespace, which checklinevisable.cs only imports.
namespace UnityEngine.UI
{
	public class Text : UnityEngine.Behaviour { }
}

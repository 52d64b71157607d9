// Stand-in for the Unity 4 engine: sound, cameras, lights, textures and materials. Nothing is drawn
// or heard; each keeps the values the scripts set.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool isPlaying;
		/// <summary>
		/// Unlike Unity, where isPlaying is read-only and turns false when the clip ends, here it
		/// stays true until Stop, and no clip is needed.
		/// </summary>
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
		public void PlayOneShot(AudioClip clip) => isPlaying = true;
		/// <summary>
		/// This only logs, whereas Unity plays the clip from a temporary object at that point.
		/// </summary>
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("play " + clip + " at " + position);
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class RenderTexture : Texture
	{
		public RenderTexture(int width, int height, int depth) { this.width = width; this.height = height; }
	}

	/// <summary>The phone's camera: it only knows whether it runs.</summary>
	public class WebCamTexture : Texture
	{
		public bool isPlaying;
		public void Play() => isPlaying = true;
		public void Stop() => isPlaying = false;
	}

	public class Shader : Object
	{
		public bool isSupported = true;
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public Shader shader;
		public Texture mainTexture;
		public Material(Shader shader) { this.shader = shader; }
		public void SetTexture(string propertyName, Texture texture) => values[propertyName] = texture;
		public void SetFloat(string propertyName, float value) => values[propertyName] = value;
		public Texture GetTexture(string propertyName) => values.TryGetValue(propertyName, out object v) ? v as Texture : null;
		public float GetFloat(string propertyName) => values.TryGetValue(propertyName, out object v) ? (float)v : 0;
	}

	public static class Graphics
	{
		/// <summary>
		/// The body is empty, so dest keeps whatever it held, whereas Unity renders source into
		/// dest through the material.
		/// </summary>
		public static void Blit(Texture source, RenderTexture dest, Material mat) { }
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		Material materialValue;
		public Material material { get => materialValue ??= new Material(null); set => materialValue = value; }
	}

	public class LineRenderer : Renderer
	{
		public float startWidth, endWidth;
		Vector3[] positions = new Vector3[0];
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetVertexCount(int count) => Array.Resize(ref positions, count);
		public void SetPosition(int index, Vector3 position) => positions[index] = position;
		public Vector3 GetPosition(int index) => positions[index];
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60, depth;
		public Rect rect = new Rect(0, 0, 1, 1);
		/// <summary>The camera on the object tagged "MainCamera".</summary>
		public static Camera main => Engine.Live().Where(g => g.tag == "MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c);
		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
			float f = Screen.height / 2f / (float)Math.Tan(fieldOfView * Math.PI / 360);
			return new Vector3(Screen.width / 2f + p.x * f / p.z, Screen.height / 2f + p.y * f / p.z, p.z);
		}
	}

	public class Light : Behaviour
	{
		public float intensity = 1;
	}

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;
	}

	public class GUIText : Behaviour
	{
		public string text = "";
	}
}

using UnityEngine;

// Base class for all image effects. Takes care of RenderTextures etc.
[RequireComponent (typeof(Camera))]
[AddComponentMenu("")]
public class ImageEffectBase : MonoBehaviour {
	public Shader shader;
	private Material m_Material;
	
	
	// Called when rendering is starting
	protected virtual void Start () {
		// Disable the image effect if the shader can't
		// run on the users graphics card 
		if (!SystemInfo.supportsImageEffects) {
			// Returns early, so the shader check below is skipped once the effect is off.
			enabled = false;
			return;
		}
		
		// Disable the image effect if shader is unsupported
		if (!shader || !shader.isSupported)
			enabled = false;
	}
	
	protected Material material {
		get {
			if (m_Material == null) {
				// Created on first use from shader. HideAndDontSave keeps it out of the scene and
				// saved assets, so only OnDisable destroys it.
				m_Material = new Material (shader);
				m_Material.hideFlags = HideFlags.HideAndDontSave;
			}
			return m_Material;
		}
	}
	
	// Called when we quit the scene from the image effect
	// func is running in
	protected virtual void OnDisable()
	{
		if (m_Material)
			DestroyImmediate(m_Material);
	}
}

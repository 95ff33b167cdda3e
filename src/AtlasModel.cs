/*
 * Chooses which resolution of UI atlas is drawn by loading a reference atlas from Resources and
 * pointing its replacement at either the ultra-retina or the retina atlas. It also picks a pixel
 * size from the screen width.
 */
using UnityEngine;

public class AtlasModel
{
	private UIAtlas _graphicsReferenceAtlas = null;
	private UIAtlas graphicsUltraRetinaAtlas;
	private UIAtlas graphicsRetinaAtlas;
	public UIRoot root;
	
	private string graphicsReference = "Graphics/UIGraphicsReference";
	private string graphicsUltraRetina = "Graphics/UIGraphicsUltraRetina";
	private string graphicsRetina = "Graphics/UIGraphicsRetina";
	
	/// <summary>
	/// -9999 marks the pixel size as not yet computed. GetPixelSize sets it on the first call and
	/// keeps that value afterwards.
	/// </summary>
	private float pixelSize = -9999.0f;
	
	public UIAtlas graphicsReferenceAtlas { 
		get { 
			if (_graphicsReferenceAtlas == null) {
				_graphicsReferenceAtlas = Resources.Load(graphicsReference, typeof(UIAtlas)) as UIAtlas;
			}
			return _graphicsReferenceAtlas;
		} 
		private set {
			_graphicsReferenceAtlas = value;
		}
	}

	
	public void SetUltraRetinaAtlas()
	{
		graphicsUltraRetinaAtlas = Resources.Load(graphicsUltraRetina, typeof(UIAtlas)) as UIAtlas;
		graphicsReferenceAtlas.replacement = graphicsUltraRetinaAtlas; 
	}
	
	public void SetRetinaAtlas()
	{
		graphicsRetinaAtlas = Resources.Load(graphicsRetina, typeof(UIAtlas)) as UIAtlas;
		graphicsReferenceAtlas.replacement = graphicsRetinaAtlas; 
	}
	
	public float GetPixelSize() {
		if (pixelSize == -9999.0f) {
			// Screens wider than 2000 pixels get 0.5 and all others get 1.0. For example, width
			// 2048 gives 0.5 and width 1024 gives 1.0.
			pixelSize = Screen.width > 2000 ? 0.5f : 1.0f;
		}
		return pixelSize;
	}
}

using UnityEngine;

/// <summary>
/// Base class for the tutorial hand pointer: spawns the pooled hand sprite and maps world points to
/// popup-panel coordinates.
/// </summary>
public abstract class AbstractTutorialFingerPointer
{
	[IoC.Inject]
	public TargetModel model
	{
		private get;
		set;
	}

	[IoC.Inject]
	public AtlasModel atlasModel
	{
		private get;
		set;
	}

	[IoC.Inject]
	public ScreenModel screenModel
	{
		private get;
		set;
	}

	[IoC.Inject]
	public AreaModel areaModel
	{
		private get;
		set;
	}

	[IoC.Inject]
	public TutorialModel tutorialModel
	{
		protected get;
		set;
	}

	protected void SetUp()
	{
		GameObject objectForType = ObjectPoolModel.instance.GetObjectForType("Hand", false);
		objectForType.transform.parent = this.screenModel.popUpPanel.transform;
		// Layer 13 is set here for the pooled hand object.
		objectForType.layer = 13;
		UISprite component = objectForType.GetComponent<UISprite>();
		component.MakePixelPerfect();
		// Scaled by the atlas pixel size after MakePixelPerfect, so the sprite keeps the same
		// visual size across atlas resolutions.
		component.transform.localScale /= (float)this.atlasModel.GetPixelSize();
		Vector3 localPosition = component.transform.localPosition;
		component.transform.position = new Vector3(localPosition.x, localPosition.y, localPosition.z);
		this.tutorialModel.pointer = objectForType;
	}

	protected Vector3 CalculatePosition(Vector3 pos)
	{
		// Areas move by moveArea per area passed. Example: 3 areas with moveArea 10 shifts z by
		// 30.
		int num = this.areaModel.moveArea * this.areaModel.totalAreasGoneThroughInSession;
		Vector3 vector = new Vector3(pos.x, pos.y + this.model.targetY, pos.z + (float)num);
		Vector3 vector2 = Camera.main.WorldToScreenPoint(vector);
		// Offsets of 66 and 91 are divided by the atlas pixel size, so they shrink as the pixel
		// size grows.
		float num2 = 66f / (float)this.atlasModel.GetPixelSize();
		float num3 = 91f / (float)this.atlasModel.GetPixelSize();
		// Screen y is measured from the bottom. Subtracting Screen.height gives a negative y from
		// the top edge.
		float y = -(float)Screen.height + vector2.y - num3;
		float x = vector2.x + num2;
		return new Vector3(x, y, 0f);
	}
}

/*
 * Base for tutorial hand pointers. SetUp takes a "Hand" object from the object pool, parents it
 * under the pop-up panel, scales its sprite for the atlas pixel size and stores it as the tutorial
 * model's pointer. CalculatePosition turns a world point into a position for that pointer. The
 * injected models must be set before either method runs.
 */
using UnityEngine;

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
		GameObject hand = ObjectPoolModel.instance.GetObjectForType("Hand", false);
		hand.transform.parent = this.screenModel.popUpPanel.transform;
		hand.layer = 13;
		UISprite handSprite = hand.GetComponent<UISprite>();
		handSprite.MakePixelPerfect();
		// Divides the pixel-perfect scale by the atlas pixel size, so a pixel size of 2 halves the
		// sprite.
		handSprite.transform.localScale /= this.atlasModel.GetPixelSize();
		Vector3 localPosition = handSprite.transform.localPosition;
		handSprite.transform.position = new Vector3(localPosition.x, localPosition.y, localPosition.z);
		this.tutorialModel.pointer = hand;
	}

	protected Vector3 CalculatePosition(Vector3 pos)
	{
		// Z shift for the areas already passed this session: moveArea 10 with 3 areas gone through
		// gives 30.
		int areaOffsetZ = this.areaModel.moveArea * this.areaModel.totalAreasGoneThroughInSession;
		Vector3 worldPosition = new Vector3(pos.x, pos.y + this.model.targetY, pos.z + areaOffsetZ);
		Vector3 screenPosition = Camera.main.WorldToScreenPoint(worldPosition);
		float offsetX = 66f / this.atlasModel.GetPixelSize();
		float offsetY = 91f / this.atlasModel.GetPixelSize();
		// Subtracting the screen height measures y down from the top of the screen: screen y 600
		// on an 800-high screen with offsetY 91 gives -291.
		float y = -(float)Screen.height + screenPosition.y - offsetY;
		float x = screenPosition.x + offsetX;
		return new Vector3(x, y, 0f);
	}
}

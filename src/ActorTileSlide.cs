using UnityEngine;
using Holoville.HOTween;

/// <summary>
/// A daily challenge map piece. A touch picks it up, it follows the finger over the ground, and
/// when the touch ends it drops onto the nearest free tile, or back where it was. Each drop
/// reports the piece with its new grid position, which the model checks against the finished
/// map. Once the map is complete the pieces sink.
/// </summary>
public class ActorTileSlide : ActorBase
{
	private const float MOVE_DOWN_TIME = 1f;

	private Vector3 pickUpPosition;
	private bool carried;

	public TileGridModel tileGridModel { private get; set; }
	public IGenerateAreaModel generateAreaModel { private get; set; }
	public DailyChallengeModel dailyChallengeModel { private get; set; }
	public DailyChallengePiece dailyChallengePiece { private get; set; }

	public override void Init()
	{
		Messenger.AddListener("DAILY_CHALLENGE_MOVE_TILES_DOWN", MoveDown);
		base.Init();
	}

	/// <summary>
	/// Only one piece is carried at a time.
	/// </summary>
	public override void Touched(Vector3 hitPoint)
	{
		if (!touched && !dailyChallengeModel.dailyChallengePieceSelected)
		{
			touched = true;
			carried = true;
			dailyChallengeModel.dailyChallengePieceSelected = true;
			pickUpPosition = transform.localPosition;
			Messenger.Broadcast<GameObject>("REMOVE_GAME_OBJECT_FROM_TILE_GRID", gameObject);
			Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.DailyChallengePickUp);
			Messenger.AddListener<TouchedObject>("OBJECT_TOUCHED", Drag);
			Messenger.AddListener("TOUCH_ENDED", PutDown);
		}
	}

	private void Drag(TouchedObject touchedObject)
	{
		// The touched point in the area's space; the piece keeps its own height.
		Vector3 point = generateAreaModel.currentArea.InverseTransformPoint(touchedObject.point);
		transform.localPosition = new Vector3(point.x, pickUpPosition.y, point.z);
	}

	private void PutDown()
	{
		RemoveDragListeners();
		carried = false;

		float x = Mathf.Round(transform.localPosition.x);
		float z = Mathf.Round(transform.localPosition.z);
		if (!tileGridModel.IsValidTile(x, z) || tileGridModel.IsTileInUse(x, z))
		{
			x = pickUpPosition.x;
			z = pickUpPosition.z;
		}
		transform.localPosition = new Vector3(x, pickUpPosition.y, z);
		Messenger.Broadcast<GameObject>("ADD_GAME_OBJECT_TO_TILE_GRID", gameObject);
		Messenger.Broadcast<AudioType>("PLAY_AUDIO", AudioType.DailyChallengePutDown);

		touched = false;
		dailyChallengeModel.dailyChallengePieceSelected = false;

		DailyChallengePiece piece = dailyChallengePiece;
		piece.gridPosition = new Vector2(x, z);
		dailyChallengePiece = piece;
		Messenger.Broadcast<DailyChallengePiece>("DAILY_CHALLENGE_PIECE_MOVED", piece);
	}

	private void MoveDown()
	{
		// A sunk piece can no longer be picked up.
		touched = true;
		Vector3 position = transform.localPosition;
		HOTween.To(transform, MOVE_DOWN_TIME, new TweenParms().Prop("localPosition", new Vector3(position.x, position.y - 1f, position.z)));
	}

	/// <summary>
	/// Shots and explosions leave the pieces alone.
	/// </summary>
	public override void ProjectileHit()
	{

	}

	private void RemoveDragListeners()
	{
		if (Messenger.eventTable.ContainsKey("OBJECT_TOUCHED"))
		{
			Messenger.RemoveListener<TouchedObject>("OBJECT_TOUCHED", Drag);
		}
		if (Messenger.eventTable.ContainsKey("TOUCH_ENDED"))
		{
			Messenger.RemoveListener("TOUCH_ENDED", PutDown);
		}
	}

	public override void DestroyActor()
	{
		if (!destroy)
		{
			if (Messenger.eventTable.ContainsKey("DAILY_CHALLENGE_MOVE_TILES_DOWN"))
			{
				Messenger.RemoveListener("DAILY_CHALLENGE_MOVE_TILES_DOWN", MoveDown);
			}
			// A piece removed while carried lets the next piece be picked up.
			if (carried)
			{
				RemoveDragListeners();
				carried = false;
				dailyChallengeModel.dailyChallengePieceSelected = false;
			}
		}
		base.DestroyActor();
	}
}

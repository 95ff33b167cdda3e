#region Using Statements

#endregion

/// <summary>
/// Constants: Store string constant (usually for Messanger use)
/// </summary>
public class CameraMessage
{
	/// <summary>
	/// CameraMediator sends this after storing the line manager camera in CameraModel.
	/// </summary>
	public const string SET_CAMERA_POSITION = "SET_CAMERA_POSITION";
	public const string BOSS_ZOOM_CAMERA = "BOSS_ZOOM_CAMERA";
	public const string BOSS_ZOOM_CAMERA_END = "BOSS_ZOOM_CAMERA_END";
	public const string WARP_ZOOM_CAMERA = "WARP_ZOOM_CAMERA";
	public const string INTRO_ZOOM_CAMERA = "INTRO_ZOOM_CAMERA";
}

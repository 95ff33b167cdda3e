/// <summary>
/// Kinds of video zone; None is explicitly zero and therefore the default value.
/// </summary>
public enum ADCVideoZoneType {
	None  =   0,
	Interstitial  =   1,
	V4VC  =   2,
}

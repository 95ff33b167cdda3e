using UnityEngine;

/// <summary>
/// One queued pop-up: shown for length seconds with its audio, then callback runs when it closes.
/// </summary>
public class PopUpData
{
	public GameObject popUp;
	public AudioType audioType;
	public float length;
	public Callback callback;
	public bool forceOverride;
}

/*
 * Holds pop-ups in arrival order.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopUpQueueModel
{
    private List<PopUpData> popUps = new List<PopUpData>();
	public PopUpQueueModel ()
	{
	}
	
	/// <summary>
	/// Peeks at the head of the queue without removing it, so callers must call RemovePopUp
	/// afterwards. An empty queue yields a placeholder with a null popUp and AudioType.None.
	/// </summary>
	public PopUpData GetNextPopUp() {
		if (popUps.Count > 0) {
			return popUps[0];
		}
		
		PopUpData nullPopUp = new PopUpData();
		nullPopUp.popUp = null;
		nullPopUp.audioType = AudioType.None;
		return nullPopUp;
	}

	public void AddPopUp(PopUpData popUpData) {
		popUps.Add(popUpData);
		// Each added pop-up triggers this broadcast.
		Messenger.Broadcast("POP_UP_ADDED_TO_QUEUE");
	}
	
	public void RemovePopUp(PopUpData data) {
		popUps.Remove(data);
	}
}

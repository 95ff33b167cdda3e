/*
 * Moves every authored area under the shared area output, parks it at an off-screen z, activates
 * it and records it as generated. It then broadcasts GENERATE_NEW_AREA. At the end of that frame
 * it unloads unused assets and deactivates the siege holder and each generated, tutorial, daily
 * challenge, warp and boss area. Last, it broadcasts STORE_ALL_AREAS_COMPLETE.
 */
using UnityEngine;
using System.Collections;

public class StoreAllAreaInfoCommand : Command.ICommand
{
	[IoC.Inject]public IGenerateAreaModel generateAreaModel { private get; set; }

	public void Execute(){
		Vector3 sendToPosition = new Vector3(0.0f, 0.0f, areaOffScreenZpos);
		GenerateSiegeAreas(sendToPosition);
		GenerateGameAreas(sendToPosition);
		GenerateTutorialAreas(sendToPosition);
		GeneratArea(generateAreaModel.dailyChallengeArea, sendToPosition);
		GeneratArea(generateAreaModel.warpArea, sendToPosition);
		GeneratArea(generateAreaModel.bossArea, sendToPosition);

		Messenger.Broadcast("GENERATE_NEW_AREA");

		Coroutiner.StartCoroutine(AfterAreaGeneration());
	}

	/// <summary>
	/// Off-screen z at which all stored areas are parked, with x and y at 0.
	/// </summary>
	private const int areaOffScreenZpos = 11;

	private void GenerateSiegeAreas(Vector3 pos)
	{
		var holder = generateAreaModel.siegeAreas.transform;
		GenerateChildAreas(holder, pos);
	}

	private void GenerateGameAreas(Vector3 pos)
	{
		var holder = generateAreaModel.areas.transform;
		GenerateChildAreas(holder, pos);
	}

	private void GenerateChildAreas(Transform areasHolder, Vector3 pos)
	{
		// Reparenting the first child removes it from the holder, so childCount falls on each pass
		// and the loop ends when the holder is empty.
		while (areasHolder.childCount > 0) {
			Transform area = areasHolder.GetChild(0);
			area.transform.parent = generateAreaModel.areaOutputObject.transform;
			area.gameObject.transform.position = pos;
			area.gameObject.SetActive(true);
			generateAreaModel.generatedAreas.Add(area);
		}
	}

	/// <summary>
	/// Tutorial areas are parked and activated but not added to generatedAreas, so HideAreas hides
	/// them in a separate loop.
	/// </summary>
	private void GenerateTutorialAreas(Vector3 pos)
	{
		var totalAreas = generateAreaModel.tutorialAreas.Count;
		for(int i=0; i<totalAreas; i++){
			Transform transformArea = generateAreaModel.tutorialAreas[i].transform;
			transformArea.transform.parent = generateAreaModel.areaOutputObject.transform;
			transformArea.gameObject.transform.position = pos;
			transformArea.gameObject.SetActive(true);
		}
	}

	/// <summary>
	/// Handles the single daily challenge, warp and boss areas, each of which is also recorded in
	/// generatedAreas.
	/// </summary>
	private void GeneratArea(GameObject area, Vector3 pos)
	{
		area.transform.parent = generateAreaModel.areaOutputObject.transform;
		area.transform.position = pos;
		area.SetActive(true);
		generateAreaModel.generatedAreas.Add(area.transform);
	}

	private IEnumerator AfterAreaGeneration()
	{
		yield return new WaitForEndOfFrame();
		// UnloadUnusedAssets frees loaded assets that nothing references any more.
		Resources.UnloadUnusedAssets();
		HideAreas();
		Messenger.Broadcast("STORE_ALL_AREAS_COMPLETE");
	}

	private void HideAreas()
	{
		// By this point GenerateChildAreas has moved every child out of the siege holder. The
		// normal-area holder is left active.
		generateAreaModel.siegeAreas.SetActive(false);
		Transform currentArea = null;
		var totalAreas = 0;

		totalAreas = generateAreaModel.generatedAreas.Count;
		for(int i=0; i<totalAreas; i++){
			currentArea = generateAreaModel.generatedAreas[i];
			currentArea.gameObject.SetActive(false);
		}

		totalAreas = generateAreaModel.tutorialAreas.Count;
		for(int i=0; i<totalAreas; i++){
			currentArea = generateAreaModel.tutorialAreas[i].transform;
			currentArea.gameObject.SetActive(false);
		}

		generateAreaModel.dailyChallengeArea.SetActive(false);
		generateAreaModel.warpArea.SetActive(false);
		generateAreaModel.bossArea.SetActive(false);
	}
}

/*
 * Shared state and lookups for building a run's areas: pools of available and generated areas,
 * special area objects, the current and previous area, counters, and per-area actor data, kill
 * targets and display or removal thresholds.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IGenerateAreaModel
{
	List<Transform> availableAreas { get; set; }
	List<Transform> generatedAreas { get; set; }
	List<Transform> availableSiegeAreas { get; set; }

	GameObject areas { get; set; }
	GameObject warpArea { get; set; }
	GameObject bossArea { get; set; }
	GameObject introArea { get; set; }
	GameObject siegeAreas { get; set; }
	GameObject areaOutputObject { get; set; }
	List<GameObject> tutorialAreas { get; set; }
	GameObject dailyChallengeArea { get; set; }

	/// <summary>
	/// EnemyCoinCollector turns its own world position into this area's local space to send coins
	/// to it.
	/// </summary>
	Transform currentArea { get; set; }
	Transform previousArea { get; set; }
	Transform startFromArea { get; set; }
	List<Transform> areaOrderList { get; set; }

	int warpAreaMod { get; set; }
	int siegeAreaMod { get; set; }
	int areaCounter { get; set; }
	int setAreaZpos { get; set; }
	int displayBossOnlyAtArea { get; set; }

	bool movingArea { get; set; }

	/// <summary>
	/// Actor data is stored and read back per area Transform.
	/// </summary>
	void StoreAreaActorData(ActorLevelData actorLevelData, Transform parentArea);
	List<ActorLevelData> GetAreaActorData(Transform area);
	void SetKillsNeededToEndArea(int killsNeededToEndArea, Transform parent);
	int GetKillsNeedeToEndCurrentArea();
	void SetDisplayFromAreaCount(int displayFromAreaCount, Transform area, AreaType areaType);
	List<Transform> GetDisplayFromAreaCount(int count, AreaType areaType);
	void SetRemoveAfterAreaCount(int removeAfterAreaCount, Transform area, AreaType areaType);
	List<Transform> GetRemoveAfterAreaCount(int count, AreaType areaType);
}

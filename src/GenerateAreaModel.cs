/*
 * Holds the state for area generation. Area Transforms are grouped in public lists, and per-area
 * actor data and kill counts are kept in dictionaries keyed by the area Transform. Two schedules
 * are keyed first by an area count and then by AreaType, and map to the areas to show from that
 * count or remove after it. Lookups return null, or 0 for kill counts, when nothing was stored.
 */
using UnityEngine;
using System.Collections.Generic;

public class GenerateAreaModel : IGenerateAreaModel {

	public List<Transform> availableAreas {
		get{return _availableAreas;}
		set{_availableAreas = value;}
	}
	private List<Transform> _availableAreas = new List<Transform>();
	public List<Transform> generatedAreas {
		get{return _generatedAreas;}
		set{_generatedAreas = value;}
	}
	private List<Transform> _generatedAreas = new List<Transform>();
	public List<Transform> availableSiegeAreas {
		get{return _availableSiegeAreas;}
		set{_availableSiegeAreas = value;}
	}
	private List<Transform> _availableSiegeAreas = new List<Transform>();
	private Dictionary<Transform, List<ActorLevelData>> areaActorLevelData = new Dictionary<Transform, List<ActorLevelData>>();
	private Dictionary<Transform, int> areaKillsNeeded = new Dictionary<Transform, int>();
	private Dictionary<int, Dictionary<AreaType, List<Transform>>> displayFromArea = new Dictionary<int, Dictionary<AreaType, List<Transform>>>();
	private Dictionary<int, Dictionary<AreaType, List<Transform>>> removeAfterArea = new Dictionary<int, Dictionary<AreaType, List<Transform>>>();

	public GameObject areas { get; set; }
	public GameObject warpArea { get; set; }
	public GameObject bossArea { get; set; }
	public GameObject introArea { get; set; }
	public GameObject siegeAreas { get; set; }
	public GameObject areaOutputObject { get; set; }
	public List<GameObject> tutorialAreas { get; set; }
	public GameObject dailyChallengeArea { get; set; }

	public Transform currentArea { get; set; }
	public Transform previousArea { get; set; }
	public Transform startFromArea { get; set; }
	public List<Transform> areaOrderList { get; set; }

	public int warpAreaMod { get; set; }
	public int siegeAreaMod { get; set; }
	public int areaCounter { get; set; }
	public int setAreaZpos { get; set; }
	public int displayBossOnlyAtArea { get; set; }

	public bool movingArea { get; set; }
	
	/// <summary>
	/// The list for an area is created on first use, and repeated calls append without checking for
	/// duplicates.
	/// </summary>
	public void StoreAreaActorData(ActorLevelData actorLevelData, Transform parentArea){
		if(!areaActorLevelData.ContainsKey(parentArea)){
			areaActorLevelData[parentArea] = new List<ActorLevelData>();
		}
		areaActorLevelData[parentArea].Add(actorLevelData);
	}
	
	/// <summary>
	/// Returns the stored list itself, so changes made by the caller show up in later calls; null
	/// if nothing was stored for the area.
	/// </summary>
	public List<ActorLevelData> GetAreaActorData(Transform area){
		if(areaActorLevelData.ContainsKey(area)){
			return areaActorLevelData[area];
		}
		return null;
	}

	/// <summary>
	/// A second call for the same area replaces the earlier count.
	/// </summary>
	public void SetKillsNeededToEndArea(int killsNeededToEndArea, Transform parent){
		areaKillsNeeded[parent] = killsNeededToEndArea;
	}

	/// <summary>
	/// Keyed by currentArea, so the value follows whatever area is current; a null currentArea
	/// makes ContainsKey throw ArgumentNullException, and an area with no count gives 0.
	/// </summary>
	public int GetKillsNeedeToEndCurrentArea(){
		if(areaKillsNeeded.ContainsKey(currentArea)){
			return areaKillsNeeded[currentArea];
		}
		return 0;
	}

	/// <summary>
	/// The first use of a count creates lists for both Area and Siege, so a later get for either
	/// type at that count returns a list. Example: after SetDisplayFromAreaCount(5, t, Siege),
	/// GetDisplayFromAreaCount(5, Area) returns an empty list and GetDisplayFromAreaCount(6, Area)
	/// returns null.
	/// </summary>
	public void SetDisplayFromAreaCount(int displayFromAreaCount, Transform area, AreaType areaType){
		if(!displayFromArea.ContainsKey(displayFromAreaCount)){
			displayFromArea[displayFromAreaCount] = new Dictionary<AreaType, List<Transform>>(AreaTypeEnumComparer.displayInstance);
			displayFromArea[displayFromAreaCount][AreaType.Area] = new List<Transform>();
			displayFromArea[displayFromAreaCount][AreaType.Siege] = new List<Transform>();
		}
		displayFromArea[displayFromAreaCount][areaType].Add(area);
	}

	public List<Transform> GetDisplayFromAreaCount(int count, AreaType areaType){
		if(displayFromArea.ContainsKey(count)){
			return displayFromArea[count][areaType];
		}
		return null;
	}

	/// <summary>
	/// Counts of zero or below are ignored, so GetRemoveAfterAreaCount for such a count always
	/// returns null.
	/// </summary>
	public void SetRemoveAfterAreaCount(int removeAfterAreaCount, Transform area, AreaType areaType){
		if(removeAfterAreaCount > 0){
			if(!removeAfterArea.ContainsKey(removeAfterAreaCount)){
				removeAfterArea[removeAfterAreaCount] = new Dictionary<AreaType, List<Transform>>(AreaTypeEnumComparer.removeInstance);
				removeAfterArea[removeAfterAreaCount][AreaType.Area] = new List<Transform>();
				removeAfterArea[removeAfterAreaCount][AreaType.Siege] = new List<Transform>();
			}
			removeAfterArea[removeAfterAreaCount][areaType].Add(area);
		}
	}
	
	public List<Transform> GetRemoveAfterAreaCount(int count, AreaType areaType){
		if(removeAfterArea.ContainsKey(count)){
			return removeAfterArea[count][areaType];
		}
		return null;
	}
}

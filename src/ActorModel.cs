/*
 * Keeps per-area lists of actors, keyed by the area's GameObject, and counts destroyed actors by
 * type for the session. Each destruction is also passed on to the injected permanent data service,
 * which answers the all-time and mission counts. AddActor registers an area on first use.
 * GetActor, RemoveActor and ClearActor index the dictionary directly and throw
 * KeyNotFoundException for an area never added.
 */
using UnityEngine;
using System.Collections.Generic;

public class ActorModel {

	/// <summary>
	/// An area's list is created on its first AddActor and is kept afterwards, even when ClearActor
	/// empties it.
	/// </summary>
	private Dictionary<GameObject, List<IActor>> areaActors;
	private	List<ActorType> trapDoorActors;
	
	private int _totalActorDestroyCountInSession;
	
	private Dictionary<ActorType, int> actorTypeDestroyedCount;


    
    // Functions

	public ActorModel(){
		areaActors = new Dictionary<GameObject, List<IActor>>();
		actorTypeDestroyedCount = new Dictionary<ActorType, int>(ActorTypeEnumComparer.modelInstance); // Setting this up means we don't need to create loads of dictionary values thus preventing GC in performance so this may sounds silly but its actually pretty ingenious
	}
	

	[IoC.Inject]
	public IPermanentDataService permanentDataService{ private get; set; }
	
	
	public void AddActor(IActor actor, GameObject area){
		if(!areaActors.ContainsKey(area)){
			areaActors[area] = new List<IActor>();
		}

		areaActors[area].Add(actor);
	}
    
	/// <summary>
	/// Returns the live list, so changes the caller makes show up in the model; an area never added
	/// gives null.
	/// </summary>
	public List<IActor> GetAllActors(GameObject area){
		if(areaActors.ContainsKey(area)){
			return areaActors[area];
		}

		return null;
	}
	
	public IActor GetActor(int pos, GameObject area){
		return areaActors[area][pos];
	}
	
	public bool IsActor(IActor obj, GameObject area){
		if(!areaActors.ContainsKey(area)){
			return false;
		}
		return areaActors[area].Contains(obj);
	}
	
	public void RemoveActor(IActor actor, GameObject area){
		areaActors[area].Remove(actor);
	}

	public void ClearActor(GameObject area){
		areaActors[area].Clear();
	}
	
	/// <summary>
	/// Built on the first call and cached, so later calls return the same list instance, which ends
	/// with ActorType.None.
	/// </summary>
	public List<ActorType> GetSiegeAreaTrapDoorActors(){
		if(trapDoorActors == null){
			trapDoorActors = new List<ActorType>();
			trapDoorActors.Add(ActorType.Baboon);
			trapDoorActors.Add(ActorType.StaticDoubleHit);
			trapDoorActors.Add(ActorType.CoinCollector);
			trapDoorActors.Add(ActorType.Projectile);
			trapDoorActors.Add(ActorType.Cannon);
			trapDoorActors.Add(ActorType.Splat);
			trapDoorActors.Add(ActorType.ShakingCactus);
			trapDoorActors.Add(ActorType.Bomb);
			trapDoorActors.Add(ActorType.Crate);
			trapDoorActors.Add(ActorType.SmashableBarrel);
			trapDoorActors.Add(ActorType.None);
		}
		
		return trapDoorActors;
	}
	
	public int totalActorDestroyCountInSession
	{ 
		get{
			return _totalActorDestroyCountInSession;
		}
	}
	
	/// <summary>
	/// Raises the session count for the type, then the session-wide total, then the persisted
	/// count. For example, two calls with Bomb leave the Bomb count at 2 and the total 2 higher.
	/// </summary>
	public void EnumerateActorDestroyedCount(ActorType actorType)
	{
		

		if(!actorTypeDestroyedCount.ContainsKey(actorType))
		{
			actorTypeDestroyedCount[actorType] = 0;
		}

		actorTypeDestroyedCount[actorType] ++;
		_totalActorDestroyCountInSession ++;
		
		permanentDataService.EnumerateActorDestroyedCount(actorType);
	}
	
	/// <summary>
	/// A type not yet seen gets a 0 entry stored and returned, so reading alone adds keys.
	/// </summary>
	public int GetActorTypeDestroyedCountInSession(ActorType actorType)
	{
		if(actorTypeDestroyedCount.ContainsKey(actorType)){
			return actorTypeDestroyedCount[actorType];
		}
		return actorTypeDestroyedCount[actorType] = 0;
	}
	
	/// <summary>
	/// Only the per-type counts are cleared; totalActorDestroyCountInSession keeps its value.
	/// </summary>
	public void ClearSessionData()
	{
		actorTypeDestroyedCount.Clear();
	}
	
	public int GetActorTypeDestroyedCount(ActorType actorType)
	{
		return permanentDataService.GetActorTypeDestroyedCount(actorType);
	}
	
		public int GetActorTypeDestroyedInMissionCount(ActorType actorType)
	{
		return permanentDataService.GetActorTypeDestroyedInMissionCount(actorType);
	}
	
	
}//end of class

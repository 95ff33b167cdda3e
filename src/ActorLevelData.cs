/*
 * Serializable actor configuration for an area. It holds lists of actor data that are switched by
 * the area stepper, plus the parent transform that StoreAreaActorCommand passes on with the entry.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class ActorLevelData
{
	public Transform parent { get; set; }

	public List<AreaListData> areaDataChangedByAreaStepper;

	[CommentIntAttribute("This value represents how often we change the enemy type based on the List below. If the value is 7 then we will change the enemy type every 7 areas.")]
	public int elementAreaStepper = 1;
}

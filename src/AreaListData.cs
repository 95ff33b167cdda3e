/*
 * Serializable wrapper around one list of actor data, used as an element of ActorLevelData's list.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class AreaListData
{
	public List<ActorData> actorDataList;
}

/*
 * Serializable wrapper holding a list of mission goal sets.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

[Serializable]
public class MissionSetList {
	public List<MissionGoals> missionGoals;
}

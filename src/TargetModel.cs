/*
 * Holds a target object, a height value and a live list of TargetData that callers add to, remove
 * from and read.
 */
using UnityEngine;
using System.Collections.Generic;

public class TargetModel{

	public GameObject target;
	public float targetY = 0.4f;

	private List<TargetData> targets = new List<TargetData>();

	public void AddTarget(TargetData target){
		targets.Add(target);
	}

	public void RemoveTarget(TargetData target){
		targets.Remove(target);
	}

	public List<TargetData> GetTargets(){
		return targets;
	}
}

/*
 * Sets the area generator to build areas from a fixed list. It stores the output parent, the area
 * container, the order list and the starting area in the model, then broadcasts GENERATE_NEW_AREA.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class GenerateAreaInOrderMediator : MonoBehaviour 
{
	public GameObject parent;
	public GameObject areas;

	public Transform startFromArea;
	public List<Transform> areaOrderList = new List<Transform>();
	
	[Inject] public IGenerateAreaModel model { private get; set; }
	
	public void Start()
	{
		MonoInjection.Inject(this);
		
		model.areaOutputObject = parent;
		model.areas = areas;
		model.areaOrderList = areaOrderList;
		model.startFromArea = startFromArea;
		
		Messenger.Broadcast(AreaMessage.GENERATE_NEW_AREA);
		
		GameObject.Destroy(this);
	}
}

/*
 * Records which ground template name was assigned to each area Transform. It also carries the
 * current and previous area template objects, the pool count and the template name list for other
 * code to read and set.
 */
using UnityEngine;
using System.Collections.Generic;

public class GroundTemplatesModel {

	Dictionary<Transform, string> groundTemplateDictionary = new Dictionary<Transform, string>();
	
	private int _groundTemplateAreaPoolCount = 2; // 2 is default
	
	public GroundTemplates groundTemplates
	{
		get;set;
	}
	
	private List<string> _groundTemplateNames = new List<string>();

	public GroundTemplatesModel(){}

	public void SetAreaGroundTemplate(string groundTemplateName, Transform transform){
		groundTemplateDictionary[transform] = groundTemplateName;
	}
	
	// Vars
	public int areaTemplateToUseCount
	{
		get;set;
	}
	
	public GameObject currentAreaGroundTemplate
	{
		get;set;
	}
	
	public GameObject previousAreaGroundTemplate
	{
		get;set;
	}
	
	/// <summary>
	/// Throws KeyNotFoundException for a Transform never passed to SetAreaGroundTemplate.
	/// </summary>
	public string GetAreaGroundTemplateName(Transform transform)
	{
		return groundTemplateDictionary[transform];
	}
	
	
	// Getters and Setters
	public int groundTemplateAreaPoolCount
	{
		get{return _groundTemplateAreaPoolCount;}
		set{_groundTemplateAreaPoolCount = value;}
	}
	
	public List<string> groundTemplateNames
	{
		get{return _groundTemplateNames;}
		set{_groundTemplateNames = value;}
	}



	/// <summary>
	/// Returns false only when the selected template set is DragonBay.
	/// </summary>
	public bool GenerateNewGroundTemplate()
	{
		if(groundTemplates == GroundTemplates.DragonBay){
			return false;
		}
		
		return true;
	}
}

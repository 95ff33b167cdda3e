/*
 * Holds the current tutorial step and pointer in memory. Whether to play the tutorial is stored
 * through permanentDataService.
 */
using UnityEngine;
using IoC;

public class TutorialModel
{    
	
    public int tutorialStep;
    public GameObject pointer;
	
	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public bool playTutorial { 
		get { return permanentDataService.playTutorial; } 
		set { permanentDataService.playTutorial = value; }
	}

    public TutorialModel()
    {
		
	}
}

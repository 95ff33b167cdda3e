/*
 * Spawns the power-up queued in powerUpModel.nextAreaPowerUp as an actor in the current generated
 * area, then clears the queue so it spawns only once. Nothing spawns while another power-up is in
 * use, in boss or warp areas, or during the tutorial.
 */
using UnityEngine;
using IoC;
using Command;

public class AddPowerUpIntoAreaCommand : ICommand
{
	[Inject]
	public PowerUpModel powerUpModel { private get; set; }
	
	[Inject]
	public ActorModel actorModel { private get; set; }
	
	[Inject]
	public TutorialModel tutorialModel { private get; set; }
	
	[Inject]
	public IGenerateAreaModel generateAreaModel { private get; set; }
	
	[Inject]
	public IPowerUpFactory powerUpFactory { private get; set; }
	
    [Inject]
    public AreaModel areaModel { private get; set; }
	
	[Inject]
	public CannonBossModel cannonBossModel { private get; set; }

    public void Execute()
    {
		InGamePowerUpType inGamePowerUpType = powerUpModel.nextAreaPowerUp;
        if(inGamePowerUpType != InGamePowerUpType.None && !powerUpModel.IsPowerUpCurrentlyInUse() && !areaModel.bossArea && 
           !areaModel.warpArea && !tutorialModel.playTutorial)
        {
            // In a siege area a queued coin-area power-up is neither spawned nor cleared, so it
            // stays pending for a later area.
            if(areaModel.siegeArea && inGamePowerUpType == InGamePowerUpType.CoinAreas)
            {
                return;
            }
			
			IActor powerUpActor = powerUpFactory.Create(inGamePowerUpType);
			GameObject currentArea = generateAreaModel.currentArea.gameObject;
			actorModel.AddActor(powerUpActor, currentArea);
			
			// The queue is cleared only after AddActor, so the next call does not spawn the same
			// type again.
			powerUpModel.nextAreaPowerUp = InGamePowerUpType.None;
        }
    }
}

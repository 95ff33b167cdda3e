/*
 * After a 12-second delay, picks which power-up type the next area will spawn and stores it in
 * powerUpModel.nextAreaPowerUp for AddPowerUpIntoAreaCommand. The newPowerUp flag allows only one
 * delayed roll per instance at a time, so Execute calls during the wait do nothing. The roll draws
 * from 0 to powerUpSessionMax, so a lower max shrinks or removes the chance of the rarer types at
 * the top of the range.
 */
using UnityEngine;
using System.Collections;
using IoC;
using Command;

public class WorkOutPowerUpForNextAreaCommand : ICommand 
{
	private bool newPowerUp = true;

    [Inject]
    public PowerUpModel powerUpModel { private get; set; }

    [Inject]
    public ActorModel actorModel { private get; set; }

    [Inject]
    public AreaModel areaModel { private get; set; }

    [Inject]
    public DailyChallengeModel dailyChallengeModel { private get; set; }

    [Inject]
    public WeeklyChallengeModel weeklyChallengeModel { private get; set; }
	
	public void Execute()
	{
		if(newPowerUp && !powerUpModel.IsPowerUpCurrentlyInUse())
		{
			newPowerUp = false;
			Coroutiner.StartCoroutine(CreateNewPowerUp());
		}
	}
	
	private IEnumerator CreateNewPowerUp()
	{
		yield return new WaitForSeconds(12.0f);
		newPowerUp = true;
		// The in-use check is repeated after the wait because a power-up may have started
		// meanwhile; in that case nothing is queued, but newPowerUp has already been reset.
		if(!powerUpModel.IsPowerUpCurrentlyInUse())
		{
			InGamePowerUpType powerUpType = GeneratePowerUp(powerUpModel.powerUpSessionMax);
            powerUpModel.nextAreaPowerUp = powerUpType;
		}
	}
	
	private InGamePowerUpType GeneratePowerUp(float max)
	{
        // This number is drawn first but only used when neither challenge check returns a token.
        float randomNum = Random.Range(0.0f, max);

        if (dailyChallengeModel.PowerUpDailyChallenge())
        {
            // Integer Random.Range excludes its upper bound, so this succeeds one time in three,
            // and the weekly check below one time in four.
            int random = Random.Range(0, 3);
            if(random == 0)
            {
                return InGamePowerUpType.DailyChallenge;
            }
        }

        if (weeklyChallengeModel.GotDataFromBackend() && !weeklyChallengeModel.CollectedAllTokens())
        {
            int random = Random.Range(0, 4);
            if(random == 1)
            {
                return InGamePowerUpType.WeeklyChallenge;
            }
        }

		// Bands: below 20 CoinMagnet, 20 to 40 Mulitplier, 40 to 60 EnemiesDieOnOneHit, 60 to 72.5
		// PlayerProjectileBomb, 72.5 to 85 DestroyBombAndShield, 85 to 97.5 CoinAreas, 97.5 to
		// 98.7 Cutlass, 98.7 to 99.9 MysteryBox, above 99.9 Ruby.
		if(randomNum < 20.0f)
		{
            return InGamePowerUpType.CoinMagnet;
        }
		
		if(randomNum >= 20.0f && randomNum < 40.0f)
		{
			return InGamePowerUpType.Mulitplier;
		}
		
		if(randomNum >= 40.0f && randomNum < 60.0f)
		{
            return InGamePowerUpType.EnemiesDieOnOneHit;
        }
		
		if(randomNum >= 60.0f && randomNum < 72.5f)
		{
			return InGamePowerUpType.PlayerProjectileBomb;
		}
		
		if(randomNum >= 72.5f && randomNum < 85.0f)
		{
			return InGamePowerUpType.DestroyBombAndShield;
		}
		
		if(randomNum >= 85.0f && randomNum < 97.5f)
		{
			return InGamePowerUpType.CoinAreas;
		}


		if(randomNum >= 97.5f && randomNum < 98.7f)
		{
			return InGamePowerUpType.Cutlass;
		}
		if(randomNum >= 98.7f && randomNum < 99.9f)
		{
			return InGamePowerUpType.MysteryBox;
		}
		// Exactly 99.9 matches no band, and neither does any value above 99.9 once a ruby has been
		// collected this session.
		if(randomNum > 99.9f && !powerUpModel.rubyCollectedInSession)
		{
			return InGamePowerUpType.Ruby;
		}
		
		// You lost the random you have to roll again
		return GeneratePowerUp(max);
	}
}

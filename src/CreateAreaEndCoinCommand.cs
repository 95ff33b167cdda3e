/*
 * Broadcasts CREATE_COIN with the preloaded end-of-area coin, but only outside the tutorial and
 * while the coin area power-up is not in use. The area must also be none of the intro, coin, daily
 * challenge or warp areas.
 */
using UnityEngine;
using Command;
using IoC;

public class CreateAreaEndCoinCommand : ICommand
{
    public CreateAreaEndCoinCommand ()
    {
    }

    [ Inject ]
    public CoinsModel coinsModel { private get; set;}

    [ Inject ]
    public TutorialModel tutorialModel { private get; set;}

    [ Inject ]
    public PowerUpModel powerUpModel { private get; set;}
    
    [ Inject ]
    public AreaModel areaModel { private get; set;}

    public void Execute ()
    {
        if (!tutorialModel.playTutorial && powerUpModel.coinArea == PowerUpInUse.NotInUse && !areaModel.introArea && !areaModel.coinArea && !areaModel.dailyChallengeArea && !areaModel.warpArea) {
            Messenger.Broadcast<CoinToCreate> ("CREATE_COIN", coinsModel.endAreaCoinToCreate);
        }
    }
}

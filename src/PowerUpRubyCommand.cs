/*
 * Grants one unit of premium currency and plays the power-up start sound.
 */
using IoC;
using Command;


public class PowerUpRubyCommand : ICommand 
{
    [Inject]
    public PremiumCurrencyModel model{ private get; set; }

    public void Execute()
    {
        model.IncreasePlayerPremiumCurrency(1);
        Messenger.Broadcast(MessengerIds.PLAY_AUDIO, AudioType.PowerUpStart);
    }
}

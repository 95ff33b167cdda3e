/*
 * Adds one mystery box to the stored amount and plays the power-up start sound.
 */
using IoC;
using Command;


public class PowerUpMysteryBoxCommand : ICommand 
{
    [Inject]
    public MysteryBoxModel model{ private get; set; }

    public void Execute()
    {
        model.IncreaseMysteryBoxAmount();
        Messenger.Broadcast(MessengerIds.PLAY_AUDIO, AudioType.PowerUpStart);
    }
}

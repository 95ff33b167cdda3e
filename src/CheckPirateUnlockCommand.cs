/*
 * Broadcasts the pirate unlock achievement once more than one character is owned, and the
 * all-pirates one when the owned count equals the total; owning 3 of 3 sends both.
 */
using System;
using Command;

public class CheckPirateUnlockCommand : ICommand
{
	[IoC.Inject] public PlayerCharactersModel playerCharactersModel { private get; set; }
	
	public void Execute()
	{
		int count = playerCharactersModel.PlayerOwnCount();
		
		if(count > 1)
		{
			Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT,Achievements.UnlockPirate);
		}
		
		if(count == playerCharactersModel.GetAllPlayerCharacters().Count)
		{
			Messenger.Broadcast<string>(GameEvents.AWARD_ACHIEVEMENT,Achievements.UnlockAllPirates);
		}
	}
}

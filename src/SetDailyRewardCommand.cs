/*
 * Decides what the menu shows. If a daily reward is due, the login streak grows or resets to 0 and
 * DAILY_REWARD is broadcast; otherwise the menu advert is shown.
 */
using UnityEngine;
using Command;
using IoC;

public class SetDailyRewardCommand : ICommand
{
    public SetDailyRewardCommand ()
    {
    }
	
    [ Inject ]
    public DailyRewardModel model { private get; set;}
	
    public void Execute ()
    {
        if (model.DisplayDailyReward ()) {
            if (model.ConsecutiveLogin ()) {
                model.consecutiveLogins++;
            } else {
                model.consecutiveLogins = 0;
            }
            Messenger.Broadcast ("DAILY_REWARD");
        } else if (model.lastLoggedIn == 0) {
            model.lastLoggedIn = model.CurrentTime ();
            Messenger.Broadcast ("MENU_SCREEN_ADVERT");
        } else {
            Messenger.Broadcast ("MENU_SCREEN_ADVERT");
        }
    }
}

/*
 * Zeroes both the session coin count and the mission session coin count together.
 */
using UnityEngine;
using IoC;
using Command;

public class ResetSessionCoinsCommand : ICommand
{
    public ResetSessionCoinsCommand ()
    {
    }
	
    [ Inject ]
    public CoinsModel model { private get; set;}
	
    public void Execute ()
    {
        model.sessionCoins = 0;
        model.missionSessionCoins = 0;
    }
}

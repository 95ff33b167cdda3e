/*
 * Broadcasts PLAY_WITH_YOUR_FRIENDS at most once per 168 hours. It only does so when the
 * BuildVersion platform check is false, there was no previous leaderboard login and the tutorial
 * is not pending. Showing it saves the current time as the new reminder time.
 */
using IoC;
using Command;
using UnityEngine;
using Models;

public class DisplayPlayWithYourFriendsCommand : ICommand
{
	[Inject]
	public LeaderboardModel leaderboardModel
	{
		private get;
		set;
	}
	
	[Inject]
	public IPermanentDataService permanentDataService
	{
		private get;
		set;
	}
	
	public void Execute()
	{
		if(!BuildVersion.IsTencentPlatform() && !leaderboardModel.leaderboardPreviousLogin && !permanentDataService.playTutorial
			&& HoursSinceLastDisplayPlayWithFriends() >= 168)
		{
			permanentDataService.lastPlayWithFriendsReminder = CurrentTime();
			Messenger.Broadcast("PLAY_WITH_YOUR_FRIENDS");
		}
	}
	
	public int HoursSinceLastDisplayPlayWithFriends()
	{
		int currentTime = CurrentTime();
		int timeDifference = currentTime - permanentDataService.lastPlayWithFriendsReminder;
		// Integer division truncates, so 604,799 seconds gives 167 hours and still waits, while
		// 604,800 gives 168.
		int minutes = timeDifference/60;
		int hours = minutes/60;
		
		return hours;
	}
	
	public int CurrentTime()
	{
		return (int)System.DateTime.Now.Subtract(new System.DateTime(1970, 1, 1)).TotalSeconds;
	}
}

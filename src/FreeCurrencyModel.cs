/*
 * Reads and records, through the injected permanentDataService, which free-coin rewards have
 * already been given. It also holds the coin value of each reward.
 */
using UnityEngine;
using IoC;

public class FreeCurrencyModel {

	[Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	
	public bool GetFreeCurrencyRewarded(FreeCoinsTypes type)
	{
		return permanentDataService.GetFreeCoinsRewarded(type);
	}
	
	public void SetFreeCurrencyRewarded(FreeCoinsTypes type)
	{
		permanentDataService.SetFreeCoinsRewarded(type);
	}
	
	/// <summary>
	/// Social actions pay 250 or 500, rating the app pays 1000, watching a video pays 100 and
	/// playing with friends pays 5. Types not listed pay 0.
	/// </summary>
	public int GetFreeValue(FreeCoinsTypes type)
	{
		switch(type)
		{
			case FreeCoinsTypes.LikeTeldeTixFacebook:
			case FreeCoinsTypes.FollowTeldeTixTwitter:
			case FreeCoinsTypes.TweetTeldeTixTwitter:
			case FreeCoinsTypes.EmailFriends:
				return 250;
			case FreeCoinsTypes.LikeGameFacebook:
			case FreeCoinsTypes.ShareGameFacebook:
				return 500;
			case FreeCoinsTypes.RateTheApp:
				return 1000;
			case FreeCoinsTypes.PlayWithYourFriendsFacebook:
				return 5;
			case FreeCoinsTypes.WatchVideo:
				return 100;
		}
		
		return 0;
	}

}

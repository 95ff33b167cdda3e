/*
 * Drives the free-coins screen: it shows itself on GET_FREE_COINS_SCREEN, hides on the other
 * screen messages, and offers navigation calls that broadcast those same messages. Offers are
 * looked up in FreeCurrencyModel, which also records which offers have been rewarded, and coins
 * are credited through CoinsModel. Claiming an offer other than WatchVideo marks it at once,
 * credits coins where that applies and then broadcasts the message that starts the matching
 * external action.
 */
using UnityEngine;
using IoC;

public class GetFreeCoinsScreenPresentation : AbstractPresentation, IInitialize
{
    [Inject]
    public FreeCurrencyModel freeCoinsModel { private get; set; }

    [Inject]
    public CoinsModel coinsModel { private get; set; }

    public void OnInject()
    {
        Listeners();
    }

    private void Listeners()
    {
        Messenger.AddListener("GET_FREE_COINS_SCREEN", DisplayScreen);
        Messenger.AddListener("ENCYCLOPEDIA_SCREEN", HideScreen);
        Messenger.AddListener("GET_COINS_SCREEN", HideScreen);
        Messenger.AddListener("MENU_SCREEN", HideScreen);
    }

    protected override void SetScreen()
    {
        analyticsScreen = "GET_FREE_COINS_SCREEN";
        screen = screenModel.getFreeCoinsScreen;
    }

    /// <summary>
    /// Broadcasting GET_COINS_SCREEN also reaches this class's own HideScreen listener, so the
    /// free-coins screen closes as the coins screen opens.
    /// </summary>
    public void GetMoreCoins()
    {
        Messenger.Broadcast("GET_COINS_SCREEN");
    }

    public void Menu()
    {
        Messenger.Broadcast("MENU_SCREEN");
    }

    public void Encyclopedia()
    {
        Messenger.Broadcast("ENCYCLOPEDIA_SCREEN");
    }

    public int GetFreeCoinValue(FreeCoinsTypes type)
    {
        return freeCoinsModel.GetFreeValue(type);
    }

    public bool GetFreeCoinsRewarded(FreeCoinsTypes type)
    {
        return freeCoinsModel.GetFreeCurrencyRewarded(type);
    }

    /// <summary>
    /// Does nothing once the offer is marked rewarded. Otherwise, with EmailFriends and a
    /// GetFreeValue of 50, the offer is marked, 50 coins are added and EMAIL_FRIENDS is broadcast,
    /// and a second call then returns at once. WatchVideo is neither marked nor paid here; it only
    /// sends WATCH_VIDEO with FREE_COINS.
    /// </summary>
    public void RewardFreeCoins(FreeCoinsTypes type)
    {
        if (!freeCoinsModel.GetFreeCurrencyRewarded(type))
        {
            if (type != FreeCoinsTypes.WatchVideo)
            {
                freeCoinsModel.SetFreeCurrencyRewarded(type);
                Reward(type);
            }

            switch (type)
            {
                case FreeCoinsTypes.EmailFriends:
                    Messenger.Broadcast("EMAIL_FRIENDS");
                    break;
                case FreeCoinsTypes.LikeTeldeTixFacebook:
                    Messenger.Broadcast("FACEBOOK_LIKE_TELDETIX");
                    break;
                case FreeCoinsTypes.LikeGameFacebook:
                    Messenger.Broadcast("FACEBOOK_LIKE_GAME");
                    break;

                case FreeCoinsTypes.ShareGameFacebook:
                    Messenger.Broadcast("FACEBOOK_SHARE_GAME");
                    break;

                case FreeCoinsTypes.FollowTeldeTixTwitter:
                    Messenger.Broadcast("TWITTER_FOLLOW");
                    break;

                case FreeCoinsTypes.TweetTeldeTixTwitter:
                    Messenger.Broadcast("TWITTER_TWEET");
                    break;

                case FreeCoinsTypes.PlayWithYourFriendsFacebook:
                    Messenger.Broadcast("LEADERBOARD_LOGIN");
                    break;

                case FreeCoinsTypes.RateTheApp:
                    Messenger.Broadcast("RATE_APP_IMMEDIATELY");
                    break;

                case FreeCoinsTypes.WatchVideo:
                    Messenger.Broadcast<VideoAdvertType>("WATCH_VIDEO", VideoAdvertType.FREE_COINS);
                    break;
            }
        }
    }
    /// <summary>
    /// PlayWithYourFriendsFacebook is marked rewarded by RewardFreeCoins, but this method adds no
    /// coins for it.
    /// </summary>
    private void Reward(FreeCoinsTypes type)
    {
        if (type != FreeCoinsTypes.PlayWithYourFriendsFacebook)
        {
            
            int value = freeCoinsModel.GetFreeValue(type);
            coinsModel.IncreaseUserCoinAmount(value);
        }
    }
}

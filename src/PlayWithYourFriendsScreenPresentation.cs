/*
 * Offers the play-with-your-friends prompt when "PLAY_WITH_YOUR_FRIENDS" is broadcast. Confirm
 * asks for a leaderboard login only if the Facebook free-currency reward has not yet been given.
 */
using UnityEngine;
using IoC;

public class PlayWithYourFriendsScreenPresentation : AbstractPresentation, IInitialize {

  public PlayWithYourFriendsScreenPresentation () { }

  [Inject]
  public FreeCurrencyModel freeCurrencyModel { private get; set; }

  public void OnInject() {
    Listeners();
  }

  private void Listeners () {
    Messenger.AddListener("PLAY_WITH_YOUR_FRIENDS", DisplayScreen);
  }

  protected override void SetScreen () {
    analyticsScreen = "PLAYER_WITH_YOUR_FRIENDS";
    screen = screenModel.playWithYourFriendsScreen;
  }

  public void Later () {
    HideScreen();
  }

  public void Confirm () {
    // Once the reward has been given, Confirm just closes without a login request.
    if (!freeCurrencyModel.GetFreeCurrencyRewarded(FreeCoinsTypes.PlayWithYourFriendsFacebook)) {
      Messenger.Broadcast("LEADERBOARD_LOGIN");
    }

    HideScreen();
  }

  public int GetFreeCurrencyValue () {
    return freeCurrencyModel.GetFreeValue (FreeCoinsTypes.PlayWithYourFriendsFacebook);
  }
}

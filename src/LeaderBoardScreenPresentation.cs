/*
 * Drives the leaderboard screen from messages. LEADER_BOARD_SCREEN and MENU_SCREEN go to the
 * inherited DisplayScreen and HideScreen. LEADERBOARD_LOADED and DATA_NOT_LOADED each raise one of
 * the two property names through UpdateProperty, and the button methods only broadcast. The rows
 * are pulled from the injected model by UpdateLeaderBoard; the load message does not push them.
 */
using System.Collections.Generic;
using UnityEngine;
using IoC;

public class LeaderBoardScreenPresentation : AbstractPresentation, IInitialize {
  public readonly string leaderBoardDataChanged = "leaderBoardDataChanged";
  public readonly string dataNotLoaded = "dataNotLoaded";

  [Inject]
  public LeaderboardModel leaderboardModel { private get; set; }

  /// <summary>
  /// Null until UpdateLeaderBoard runs, because the constructor sets only panelObjects.
  /// </summary>
  public List<LeaderBoardData> leaderBoard { get; private set; }
  /// <summary>
  /// Starts empty, and nothing in this class adds to it.
  /// </summary>
  public List<GameObject> panelObjects { get; private set; }

  public LeaderBoardScreenPresentation () {
    panelObjects = new List<GameObject>();
  }

  public void OnInject() {
    Messenger.AddListener ("LEADER_BOARD_SCREEN", DisplayScreen);
    Messenger.AddListener ("MENU_SCREEN", HideScreen);
    Messenger.AddListener ("LEADERBOARD_LOADED", LeaderBoardLoaded);
    Messenger.AddListener ("DATA_NOT_LOADED", DataNotLoaded);
  }

  protected override void SetScreen () {
    analyticsScreen = "LEADER_BOARD_SCREEN";
    screen = screenModel.leaderBoardScreen;
  }

  void LeaderBoardLoaded () {
    UpdateProperty(leaderBoardDataChanged);
  }

  void DataNotLoaded () {
    UpdateProperty(dataNotLoaded);
  }

//================================================================================================//
//                                         INTERFACE                                              //
//================================================================================================//

  public void LoadLeaderBoard () {
    Messenger.Broadcast("GET_LEADERBOARD", false);
  }

  /// <summary>
  /// Takes the rows the leaderboard service last put in the model.
  /// </summary>
  public void UpdateLeaderBoard () {
    leaderBoard = leaderboardModel.leaderBoardData;
  }

  public void BackButton () {
    Messenger.Broadcast("MENU_SCREEN");
  }

  public void InviteButton () {
    Messenger.Broadcast("INVITE_FRIENDS");
  }

  public void ConnectButton () {
    Messenger.Broadcast("LEADERBOARD_LOGIN");
  }
}

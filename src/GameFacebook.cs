/*
 * Connects the game to Facebook on Android through the Prime31 plugin. It logs the player in,
 * checks for publish permission, posts and reads the player's score through the Graph API, builds
 * a friends leaderboard with avatar pictures, and opens share and invite dialogs. Init subscribes
 * to the plugin's session and reauthorization events and CleanUp removes them, so the two calls
 * must be paired. An action that needs a session saves the score in tempScore and a tag in
 * nextAction, then calls Login; OnNextAction replays that tag once login or reauthorization
 * succeeds. Results reach callers through the public events and through static state (userData,
 * the best score, the current id) that every instance shares.
 */
using UnityEngine;
using System.Collections;
using System;
using Prime31;
using Extensions;
using System.Collections.Generic;

public class GameFacebook
{
	/// <summary>
	/// Used as the object id in the leaderboard request path "/" + FB_APP_ID + "/scores".
	/// </summary>
	private const string FB_APP_ID = "YOUR_FACEBOOK_APP_ID";
	public const string ICON_URL = "http://studio.example/tikimonkeys/fbShare.jpg";

	/// <summary>
	/// Tags held in nextAction that name the step OnNextAction runs after login; they are compared
	/// only with one another.
	/// </summary>
	private const string NEXT_ACTION_NONE = "NextActionNone";
	private const string NEXT_ACTION_POST_SCORE = "NextActionPostScore";
	private const string NEXT_ACTION_POST_TO_WALL = "NextActionPostToWall";
	private const string NEXT_ACTION_POST_REQUEST_PERMISSION = "NextActionRequestPermission";
	private const string NEXT_ACTION_GET_LEADERBOARD = "NextActionGetLeaderBoard";

	/// <summary>
	/// Static, so the plugin init and the creation of userData happen once per process, even when
	/// several instances call Init.
	/// </summary>
	private static bool init = false;
	private string nextAction = NEXT_ACTION_NONE;
	private bool loadLeaderBoard = true;
	private int tempScore = 0;

	public static List<LeaderBoardData> userData;

	/// <summary>
	/// -1 means no best score is known yet. Login resets it to -1, and any score above the current
	/// value replaces it in SaveScore or OnGetScoreComplete.
	/// </summary>
	private static int _bestScore = -1;
	public bool permissionIsValid = false;
	public event Action<List<LeaderBoardData>> leadBoardLoaded;
	public event Action dataNotLoaded;
	public event Action loginSuccess;
	public event Action playerScoreLoaded;

	public int bestScore
	{
		get
		{
			return _bestScore;
		}
	}

	private List<object> currentPermissions;

	#region Init

	/// <summary>
	/// Handlers are added on every call, not only the first one, so calling Init twice without
	/// CleanUp between the calls subscribes each handler twice. When a session already exists, the
	/// score is fetched straight away.
	/// </summary>
	public void Init()
	{
		if(!init)
		{
			init = true;
			Facebook.instance.debugRequests = true;
			FacebookAndroid.init(true);
			userData = new List<LeaderBoardData>();
		}
		FacebookManager.sessionOpenedEvent += LoginSuccess;
		FacebookManager.loginFailedEvent += LoginFail;
		FacebookManager.reauthorizationSucceededEvent += ReauthSuccess;
		FacebookManager.reauthorizationFailedEvent += ReauthFailed;
		if(loggedIn)
		{
			GetMyScore();
		}
	}

	public void CleanUp()
	{
		FacebookManager.sessionOpenedEvent -= LoginSuccess;
		FacebookManager.loginFailedEvent -= LoginFail;
		FacebookManager.reauthorizationSucceededEvent -= ReauthSuccess;
		FacebookManager.reauthorizationFailedEvent -= ReauthFailed;
	}

	private void LoginFail(P31Error error)
	{
		dataNotLoaded.fire();
	}

	/// <summary>
	/// CheckPermissions with its default argument starts a publish reauthorization when permission
	/// is missing. The pending action is replayed here only when permissions are already valid, and
	/// a post-to-wall action is not replayed here, so it stays pending.
	/// </summary>
	private void LoginSuccess()
	{
		loginSuccess.fire();
		bool validPermissions = CheckPermissions();
		if(validPermissions)
		{
			GetMyScore();
			if(nextAction != NEXT_ACTION_NONE && nextAction != NEXT_ACTION_POST_TO_WALL) 
			{
				OnNextAction();
			}
		}
	}

	/// <summary>
	/// Clears the in-flight flag first so a later RequestPermissions call can run again. It then
	/// rechecks with requestIfNeeded set to false, so a refusal leads to Logout rather than to
	/// another request.
	/// </summary>
	private void ReauthSuccess()
	{
		requestingPermissions = false;
		CheckPermissions(false);
		if(permissionIsValid)
		{
			GetMyScore();
			OnNextAction();
		}
		else
		{
			Logout();
		}
	}

	private void ReauthFailed(P31Error error)
	{
		Logout();
		requestingPermissions = false;
	}

	/// <summary>
	/// Asks the plugin for the session state on every get; nothing is cached.
	/// </summary>
	public bool loggedIn
	{
		get
		{
			bool loggedIn = false;
			loggedIn = FacebookAndroid.isSessionValid();
			return loggedIn;
		}
	}

	/// <summary>
	/// Runs the step named by nextAction using the saved tempScore, then resets nextAction to none
	/// so each pending step runs at most once. Any nextAction set inside SaveScore or
	/// GetLeaderBoard during this call is overwritten by that reset.
	/// </summary>
	private void OnNextAction()
	{
		if(nextAction == NEXT_ACTION_POST_SCORE)
		{
			this.SaveScore(tempScore);
		}
		else if(nextAction == NEXT_ACTION_POST_TO_WALL)
		{
			this.SaveScore(tempScore);
			this.PostScoreToWall(tempScore);
		}
		else if(nextAction == NEXT_ACTION_GET_LEADERBOARD)
		{
			GetLeaderBoard();
		}
		else if(nextAction == NEXT_ACTION_POST_REQUEST_PERMISSION)
		{

		}
		nextAction = NEXT_ACTION_NONE;
	}

	public void Login() 
	{
		Debug.Log("Facebook >> Login");
		// Clearing the best score lets the value fetched for the newly logged-in account replace
		// it.
		_bestScore = -1;

		// Login asks only for the email read permission; publish_actions is requested separately
		// by RequestPermissions.
		string[] readPermission = new string[1];
		readPermission[0] = "email";
		FacebookAndroid.loginWithReadPermissions(readPermission);
	}

	public void Logout() 
	{
		Debug.Log("Facebook >> Logout");
		dataNotLoaded.fire();
		FacebookAndroid.logout();
		currentPermissions = null;
	}

	/// <summary>
	/// Returns false when logged out, without updating permissionIsValid. The cached
	/// currentPermissions list is used in place of the session's list whenever the cache is set;
	/// otherwise the session's list is copied into the cache. The result is valid when
	/// publish_actions is present or when the email and publish_actions entries number at least
	/// two. Example: a list of just [email] counts 1 with no publish, so it is invalid, and with
	/// requestIfNeeded true a reauthorization starts.
	/// </summary>
	public bool CheckPermissions(bool requestIfNeeded = true)
	{
		Debug.Log("Facebook >> CheckPermissions");
		if(!loggedIn)
		{
			return false;
		}
		bool permissionsValid = false;
		int permissionFound = 0;
		bool foundPublishAction = false;

		List<object> permissions = FacebookAndroid.getSessionPermissions();

		if(currentPermissions != null)
		{
			permissions = currentPermissions;
		}

		if(permissions != null && permissions.Count > 0)
		{
			currentPermissions = new List<object>(permissions);

			// Each entry of the object list is cast to string by the foreach.
			foreach(string permission in permissions)
			{
				if(permission == "email" || permission == "publish_actions")
				{
					permissionFound++;
					if(permission == "publish_actions")
					{
						foundPublishAction = true;
					}
				}
			}
		}
		if(permissionFound >= 2 || foundPublishAction)
		{
			permissionsValid = true;
		}
		if(requestIfNeeded && !permissionsValid)
		{
			RequestPermissions();
		}
		permissionIsValid = permissionsValid;
		return permissionsValid;
	}

	/// <summary>
	/// Set while a publish reauthorization is pending and cleared by ReauthSuccess or ReauthFailed,
	/// so repeated calls before then send only one request.
	/// </summary>
	private bool requestingPermissions = false;

	public void RequestPermissions() 
	{
		Debug.Log("Facebook >> RequestPermissions");
		if(requestingPermissions == false)
		{
			requestingPermissions = true;
			// Dropping the cache makes the next CheckPermissions read the session's permissions
			// after this reauthorization.
			currentPermissions = null;
			string[] publishPermissions = new string[1];
			publishPermissions[0] = "publish_actions";
			FacebookAndroid.reauthorizeWithPublishPermissions(publishPermissions, FacebookSessionDefaultAudience.Everyone);
		}
	}
	#endregion

	#region Scores

	/// <summary>
	/// Posts only when the score beats the best known score. When logged out, it saves the score
	/// and logs in, and LoginSuccess replays the post. When logged in without permission,
	/// CheckPermissions starts a reauthorization and ReauthSuccess replays the post. Example: with
	/// a best of 120, a score of 100 returns without a request, while 150 sets the best to 150 and
	/// posts "150".
	/// </summary>
	public void SaveScore(int score)
	{
		Debug.Log("Facebook >> SaveScore >>> score: " + score + " , _bestScore: " + _bestScore);
		bool isLoggedIn = FacebookAndroid.isSessionValid();

		if(!isLoggedIn)
		{
			Debug.Log("not logged in, time to login");
			tempScore = score;
			nextAction = NEXT_ACTION_POST_SCORE;
			Login();
			return;
		}
		bool permissionsValid = CheckPermissions();
		if(!permissionsValid)
		{
			Debug.Log("not valid permissions in, request them!");
			tempScore = score;
			nextAction = NEXT_ACTION_POST_SCORE;
			return;
		}
		if(score > bestScore)
		{
			_bestScore = score;
		}
		else
		{
			return;
		}
		Debug.Log("Save score");
		string path = "me/scores";
		var parameters = new Dictionary<string, object>() { { "score", score.ToString() } };
		Facebook.instance.graphRequest( path, HTTPVerb.POST, parameters, OnPostGraphComplete );
	}

	void OnPostGraphComplete( string error, object result )
	{

	}

	/// <summary>
	/// CheckPermissions(false) refreshes permissionIsValid and the permission cache without
	/// starting a reauthorization; the score request is sent whatever it returns.
	/// </summary>
	public void GetMyScore()
	{
		bool permission = CheckPermissions(false);
		string path = "me/scores";
		Facebook.instance.graphRequest( path, HTTPVerb.GET, OnGetScoreComplete );
	}

	/// <summary>
	/// Reads only the first data entry, keeps the higher of its score and the best score, and
	/// stores the user id for matching rows in the leaderboard. playerScoreLoaded fires even when
	/// data is empty. A result with no data key, including a null or non-dictionary result, logs
	/// the player out, and the error string is not checked.
	/// </summary>
	void OnGetScoreComplete( string error, object result )
	{
		var dict = result as Dictionary<string, object>;
		string id, name;
		if(dict != null && dict.ContainsKey("data"))
		{
			int score = 0;
			var data = dict["data"] as List<object>;
			if(data != null && data.Count > 0)
			{
				var user = data[0] as Dictionary<string, object>;
				if(user != null && user.ContainsKey("user"))
				{
					var userDict = user["user"] as Dictionary<string, object>;
					score = Convert.ToInt32(user["score"]);
					id = userDict["id"] as string;
					name = userDict["name"] as string;
					string[] userName = name.Split(' ');
					name = userName[0];

					if(score > bestScore)
					{
						_bestScore = score;
					}
					_currentId = id;
				}
			}
			playerScoreLoaded.fire();
		}
		else
		{
			Debug.Log("log the user out!");
			this.Logout();
		}
	}

	/// <summary>
	/// Static id of the logged-in player, set from the score response and compared against
	/// leaderboard rows.
	/// </summary>
	private static string _currentId;
	/// <summary>
	/// leaderboardTotal counts avatar loads started and leaderboardCount counts loads finished;
	/// LoadAvatar compares the two.
	/// </summary>
	private int leaderboardTotal;
	private int leaderboardCount;
	public string currentId
	{
		get
		{
			return _currentId;
		}
	}

	/// <summary>
	/// With forceLogin set, the request is deferred until LoginSuccess replays it. Otherwise,
	/// cached rows are sent at once and a fresh request is still made, so a listener can receive
	/// leadBoardLoaded twice for one call.
	/// </summary>
	public void GetLeaderBoard( bool forceLogin = false )
	{
		if(forceLogin)
		{
			nextAction = NEXT_ACTION_GET_LEADERBOARD;
			Login();
			return;
		}
		// loadLeaderBoard blocks a second request until SetLeaderBoardLoaded runs after every
		// avatar finishes, or the request fails.
		if(loadLeaderBoard == true)
		{
			loadLeaderBoard = false;
			if(userData.Count > 0)
			{
				//if the data is already there send it back
				this.leadBoardLoaded.fire(userData);
			}
			string path = "/" + FB_APP_ID + "/scores";
			Facebook.instance.graphRequest( path, OnLeaderboardComplete ); 
		}
	}
	/// <summary>
	/// Rebuilds userData from the response rows, skipping rows that have no user entry. A network
	/// error reopens the request gate and fires dataNotLoaded. A null result fires the same event
	/// and logs out. Example: three rows with users give a total of 3, and the loaded event fires
	/// when the third avatar finishes.
	/// </summary>
	void OnLeaderboardComplete( string error, object result )
	{
		if(!string.IsNullOrEmpty(error))
		{
			dataNotLoaded.fire();
			loadLeaderBoard = true;
			return;
		}
		Dictionary<string, object> dict = result as Dictionary<string, object>;
		if(result != null)
		{
			var data = dict["data"] as List<object>;

			// leaderboardTotal counts only rows with a "user" entry, one per avatar started.
			leaderboardTotal = 0;
			leaderboardCount = 0;

			// The same list instance is cleared and refilled, so a listener holding a reference to
			// it sees the change.
			userData.Clear();
			if(data != null)
			{
				for(int i = 0; i < data.Count; i++)
				{
					var user = data[i] as Dictionary<string, object>;
					if(user != null && user.ContainsKey("user"))
					{
						var userDict = user["user"] as Dictionary<string, object>;
						LeaderBoardData leaderBoardData = new LeaderBoardData();
						int score = Convert.ToInt32(user["score"]);
						string id = userDict["id"] as string;
						string name = userDict["name"] as string;
						// Only the first space-separated word of the name is kept.
						string[] userName = name.Split(' ');
						name = userName[0];

						string url = "http://graph.facebook.com/" + id + "/picture?type=normal";
						leaderBoardData.id = id;
						leaderBoardData.name = name;

						// For the current player, the local best score is shown in place of the
						// server's score, but only when it is above zero.
						if(id == currentId && bestScore > 0)
						{
							leaderBoardData.score = bestScore;
							leaderBoardData.currentUser = true;
						}
						else
						{
							leaderBoardData.score = score;
							leaderBoardData.currentUser = false;
						}
						userData.Add(leaderBoardData);

						// Passes the index of the row just added to userData.
						leaderboardTotal++;
						Coroutiner.StartCoroutine(LoadAvatar(userData.Count - 1,url));
					}
				}
				if(leaderboardTotal == 0)
				{
					SetLeaderBoardLoaded();
				}
			}
			else
			{
				SetLeaderBoardLoaded();
			}
		}
		else
		{
			dataNotLoaded.fire();
			Logout();
		}
	}

	/// <summary>
	/// userCount is an index into userData, so the list must not be cleared or reordered while
	/// downloads run. The row is read, given its avatar and written back to the same index. Every
	/// finished download counts toward leaderboardCount.
	/// </summary>
	IEnumerator LoadAvatar(int userCount, string url)
	{
		WWW www = new WWW(url);
		yield return www;
		LeaderBoardData leaderBoardUser = userData[userCount];
		leaderBoardUser.avatar = www.texture;

		userData[userCount] = leaderBoardUser;

		leaderboardCount++;

		if(leaderboardCount >= leaderboardTotal)
		{
			SetLeaderBoardLoaded();
		}
	}

	/// <summary>
	/// Reopens the request gate and hands the full list to listeners.
	/// </summary>
	private void SetLeaderBoardLoaded()
	{
		loadLeaderBoard = true;
		leadBoardLoaded.fire(userData);
	}
	#endregion

	#region LeaderBoards
	/// <summary>
	/// Checks only for a session, not for permissions. The score goes into the localized title with
	/// a thousands separator, e.g. 12345 shows as "12,345" under an English culture.
	/// </summary>
	public void PostScoreToWall(int score)
	{
		bool isLoggedIn = FacebookAndroid.isSessionValid();
		
		if(!isLoggedIn)
		{
			tempScore = score;
			nextAction = NEXT_ACTION_POST_TO_WALL;
			Login();
			return;
		}

		string link = "https://www.facebook.com/appcenter/tikimonkeys";
		string title = string.Format(Localization.instance.Get("postScoreToFacebookTitle"), string.Format("{0:n0}",score));
		string descriptions = Localization.instance.Get("postScoreToFacebookDescription");
		string shareText =  Localization.instance.Get("gameName");

		var parameters = new Dictionary<string, string>();
		parameters.Add("link", link);
		parameters.Add("name", title);
		parameters.Add("picture", ICON_URL);
		parameters.Add("description", descriptions);
		parameters.Add("caption", shareText);

		Prime31.FacebookAndroid.showDialog("stream.publish", parameters);
	}

	/// <summary>
	/// Opens the app-request dialog with fixed English text; there is no session check first.
	/// </summary>
	public void InvitePlayer()
	{
		string title = "Invite a Friend to Play!"; // optional title to give the dialog
		string message = "Join me in playing a new game!";
		Dictionary<string,string> Options = new Dictionary<string, string>();
		Options["message"] = message;
		Options["title"] = title;	
		FacebookAndroid.showDialog("apprequests", Options);
	}
	#endregion
}

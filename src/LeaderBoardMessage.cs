/*
 * Defines string identifiers for leaderboard messages: logging in, adding a score, fetching and
 * loading the board, posting to a Facebook wall, querying Facebook, finding the player with the
 * next highest score and that score gap, and two failure notices for unloaded data or no login.
 */
using UnityEngine;

public class LeaderBoardMessage {
	public const string LEADERBOARD_LOGIN = "LEADERBOARD_LOGIN";
	public const string ADD_LEADBOARD_SCORE = "ADD_LEADBOARD_SCORE";
	public const string GET_LEADERBOARD = "GET_LEADERBOARD";
	public const string LEADERBOARD_LOADED = "LEADERBOARD_LOADED";
	public const string POST_SCORE_TO_FACEBOOK_WALL = "POST_SCORE_TO_FACEBOOK_WALL";
	public const string DATA_NOT_LOADED = "DATA_NOT_LOADED";
	public const string NOT_LOGGED_IN = "NOT_LOGGED_IN";
	public const string FIND_PLAYER_WITH_NEXT_HIGHEST_SCORE = "FIND_PLAYER_WITH_NEXT_HIGHEST_SCORE";
	public const string PLAYER_WITH_NEXT_HIGHEST_SCORE = "PLAYER_WITH_NEXT_HIGHEST_SCORE";
	public const string HIDE_GAME_LEADERBOARD = "HIDE_GAME_LEADERBOARD" ;
	public const string GAME_LEADERBOARD_SCORE_DIFFERENCE = "GAME_LEADERBOARD_SCORE_DIFFERENCE";
	public const string FACEBOOK_QUERY = "FACEBOOK_QUERY";
}

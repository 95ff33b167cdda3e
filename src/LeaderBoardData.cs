using UnityEngine;

/// <summary>
/// One leaderboard row; posiiton is the zero-based rank.
/// </summary>
public class LeaderBoardData
{
	public string id;
	public string name;
	public int score;
	public bool currentUser;
	public Texture avatar;
	public int posiiton;
}

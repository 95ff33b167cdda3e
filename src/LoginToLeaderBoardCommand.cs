/*
 * Command whose Execute body is empty, so running it changes nothing.
 */
using Command;
using UnityEngine;

public class LoginToLeaderBoardCommand : ICommand {
	
	public void Execute () {		
	}
}

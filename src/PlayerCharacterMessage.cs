/*
 * Defines string identifiers for the player character's look: updating the cutlass, placing it in
 * the hand or on the body, and showing or hiding the pistol and cork.
 */
using UnityEngine;

public class PlayerCharacterMessage {
	public const string UPDATE_CUTLASS = "UPDATE_CUTLASS";
	public const string CUTLASS_HAND = "CUTLASS_HAND";
	public const string CUTLASS_BODY = "CUTLASS_BODY";
	
	public const string HIDE_PISTOL = "HIDE_PISTOL";
	public const string SHOW_PISTOL = "SHOW_PISTOL";
	public const string HIDE_CORK = "HIDE_CORK";
	public const string SHOW_CORK = "SHOW_CORK";
  
}

/*
 * Defines string identifiers for exit events: reset, trigger, end and phase.
 */
using UnityEngine;

public class ExitMessage {
	public const string EXIT_RESET = "EXIT_RESET";
	public const string EXIT_TRIGGER = "EXIT_TRIGGER";
	public const string EXIT_END = "EXIT_END";
	public const string EXIT_PHASE = "EXIT_PHASE";
}

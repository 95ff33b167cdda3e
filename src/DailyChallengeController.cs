/*
 * Binds daily challenge messages to commands built once from the injected factory, and runs the
 * clock command once while binding. Only the piece-moved message carries a payload.
 * DailyChallengePieceMoved copies that piece onto the stored command before executing it.
 */
using Command;
using IoC;
using UnityEngine;

public class DailyChallengeController : IInitialize
{
	private DailyChallengePieceMovedCommand dailyChallengePieceMovedCommand;

	#region Required Components
	
	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	
	public void OnInject()
	{
		BuildCommands();
	}
	
	#endregion

	public void BuildCommands()
	{
		ICommand dailyChallengeCollectedCommand = commandFactory.Build<DailyChallengeCollectedCommand>();
		Messenger.AddListener(MessageStrings.DAILY_CHALLENGE_COLLECTED, dailyChallengeCollectedCommand.Execute);

		ICommand dailyChallengeCompleteCommand = commandFactory.Build<DailyChallengeCompleteCommand>();
		Messenger.AddListener(MessageStrings.DAILY_CHALLENGE_COMPLETE, dailyChallengeCompleteCommand.Execute);

		dailyChallengePieceMovedCommand = commandFactory.Build<DailyChallengePieceMovedCommand>();
		Messenger.AddListener<DailyChallengePiece> (MessageStrings.DAILY_CHALLENGE_PIECE_MOVED, DailyChallengePieceMoved);

		ICommand dailyChallengeAllPiecesCollectedCommand = commandFactory.Build<DailyChallengeAllMapPiecesCollected> ();
		Messenger.AddListener(MessageStrings.DAILY_CHALLEGE_ALL_PIECES_COLLECTED, dailyChallengeAllPiecesCollectedCommand.Execute);

		ICommand dailyChallengeNewDay = commandFactory.Build<DailyChallengeNewDay> ();
		Messenger.AddListener (MessageStrings.DAILY_CHALLENGE_NEW_DAY, dailyChallengeNewDay.Execute);

		ICommand dailyChallengeFingerPointerCommand = commandFactory.Build<DailyChallengeFingerPointerCommand> ();
		Messenger.AddListener (MessageStrings.END_AREA_MOVEMENT, dailyChallengeFingerPointerCommand.Execute);

		ICommand dailyChallengeClockCommand = commandFactory.Build<DailyChallengeClockCommand>();
		// One clock command serves both app pause or resume and explicit time-remaining checks.
		Messenger.AddListener(MessageStrings.APPLICATION_PAUSE_RESUME, dailyChallengeClockCommand.Execute);
		Messenger.AddListener(MessageStrings.DAILY_CHALLENGE_CHECK_TIME_REMAINING, dailyChallengeClockCommand.Execute);
		// Executed immediately, so the clock is checked once at setup and not only when one of
		// those messages arrives.
		dailyChallengeClockCommand.Execute();
	}

	private void DailyChallengePieceMoved(DailyChallengePiece dailyChallengePiece)
	{
		// The moved piece is written onto the shared command instance just before it runs.
		dailyChallengePieceMovedCommand.dailyChallengePiece = dailyChallengePiece;
		dailyChallengePieceMovedCommand.Execute();
	}
}

/*
 * Routes audio messages from the messenger to audio commands and runs a cleanup command on every
 * tick. OnInject builds each command once. Music, mute and pause messages call Execute directly,
 * while the music, play and stop handlers first set fields on a stored command. PlayAudio sends
 * three audio types to dedicated commands and every other type to the shared PlayAudioCommand.
 * Tick needs BuildCommands to have run, since it executes a stored command.
 */
using UnityEngine;
using Command;
using IoC;

public class AudioController : IInitialize, ITickable
{
	private PlayGameMusicCommand playGameMusicCommand;

	private PlayAudioCommand playAudioCommand;

	private ICommand playAudioActorTargtedCommand;

	private ICommand playAudioFootStepsCommand;

	private ICommand playAudioStartButtonSoundCommand;

	private StopAudioCommand stopAudioCommand;

	private RemoveAudioWhenItsFinishedPlayingCommand removeAudioWhenItsFinishedPlayingCommand;

	#region Required Components
	
	[Inject]
	public ICommandFactory commandFactory { private get; set; }
	
	public void OnInject ()
	{
		BuildCommands ();
	}
	
	#endregion

	private void BuildCommands()
	{
		playGameMusicCommand = commandFactory.Build<PlayGameMusicCommand>();
		Messenger.AddListener(MessageStrings.PLAY_GAME_MUSIC, PlayGameMusic);
		Messenger.AddListener(MessageStrings.PLAY_COIN_RUSH_MUSIC, PlayCoinRushMusic);
		// START_COUNTDOWN uses the same handler as PLAY_GAME_MUSIC, so starting a countdown also
		// plays game music.
		Messenger.AddListener(MessageStrings.START_COUNTDOWN, PlayGameMusic);

		ICommand stopCoinRushMusicCommand = commandFactory.Build<StopCoinRushMusicCommand>();
		Messenger.AddListener(MessageStrings.STOP_COIN_RUSH_MUSIC, stopCoinRushMusicCommand.Execute);

		ICommand fadeInMusicCommand = commandFactory.Build<FadeInGameMusicCommand> ();
		Messenger.AddListener (MessageStrings.FADE_IN_GAME_MUSIC, fadeInMusicCommand.Execute);

		ICommand pauseGameMusicCommand = commandFactory.Build<PauseGameMusicCommand>();
		Messenger.AddListener (MessageStrings.PAUSE_GAME_MUSIC, pauseGameMusicCommand.Execute);

		ICommand playMenuMusicCommand = commandFactory.Build<PlayMenuMusicCommand>();
		Messenger.AddListener (MessageStrings.PLAY_MENU_MUSIC, playMenuMusicCommand.Execute);
		
		ICommand pauseMenuMusicCommand = commandFactory.Build<PauseMenuMusicCommand>();
		Messenger.AddListener (MessageStrings.PAUSE_MENU_MUSIC, pauseMenuMusicCommand.Execute);

		ICommand stopMenuMusicCommand = commandFactory.Build<StopMenuMusicCommand> ();
		Messenger.AddListener (MessageStrings.STOP_MENU_MUSIC, stopMenuMusicCommand.Execute);

		ICommand muteMusic = commandFactory.Build<MuteMusicCommand> ();
		Messenger.AddListener (MessageStrings.MUTE_MUSIC, muteMusic.Execute);

		ICommand muteSoundEffects = commandFactory.Build<MuteSoundEffects> ();
		Messenger.AddListener (MessageStrings.MUTE_SOUND_EFFECTS, muteSoundEffects.Execute);

		// GameState
		ICommand pauseSoundEffectsCommand = commandFactory.Build<PauseSoundEffectsCommand> ();
		Messenger.AddListener (MessageStrings.PAUSE_GAME, pauseSoundEffectsCommand.Execute);

		ICommand resumeSoundEffectsCommand = commandFactory.Build<ResumeSoundEffectsCommand> ();
		Messenger.AddListener (MessageStrings.RESUME_GAME, resumeSoundEffectsCommand.Execute);


		// The four play commands are stored as fields because PlayAudio and PlayStoppableAudio
		// choose between them at call time.
		playAudioCommand = commandFactory.Build<PlayAudioCommand> ();
		playAudioActorTargtedCommand = commandFactory.Build<PlayAudioActorTargtedCommand> ();
		playAudioFootStepsCommand = commandFactory.Build<PlayAudioFootStepsCommand> ();
		playAudioStartButtonSoundCommand = commandFactory.Build<PlayAudioStartButtonSoundCommand> ();
		Messenger.AddListener<AudioType> (MessageStrings.PLAY_AUDIO, PlayAudio);
		Messenger.AddListener<AudioType, GameObject> (MessageStrings.PLAY_STOPPABLE_AUDIO, PlayStoppableAudio);

		stopAudioCommand = commandFactory.Build<StopAudioCommand> ();
		Messenger.AddListener<GameObject> (MessageStrings.STOP_AUDIO, StopAudio);

		// Not bound to any message; it only runs from Tick.
		removeAudioWhenItsFinishedPlayingCommand = commandFactory.Build<RemoveAudioWhenItsFinishedPlayingCommand> ();
	}

	private void PlayGameMusic()
	{
		// Both music handlers share playGameMusicCommand and differ only in the musicType written
		// before Execute.
		MusicType musicType = MusicType.GameMusic;
		playGameMusicCommand.musicType = musicType;
		playGameMusicCommand.Execute ();
	}

	private void PlayCoinRushMusic()
	{
		MusicType musicType = MusicType.CoinRushMusic;
		playGameMusicCommand.musicType = musicType;
		playGameMusicCommand.Execute ();
	}

	private void PlayAudio(AudioType audioType)
	{
		// Custom Commands (Called often and don't need threading)
		if (audioType == AudioType.ActorTargeted)
		{
			// ActorTargeted, Footsteps and StartGameSound skip the shared command and its fields
			// entirely.
			playAudioActorTargtedCommand.Execute();
		}
		else if (audioType == AudioType.Footsteps)
		{
			playAudioFootStepsCommand.Execute();
		}
		else if (audioType == AudioType.StartGameSound)
		{
			playAudioStartButtonSoundCommand.Execute();
		}
		else
		{
			playAudioCommand.playFromObject = null;
			// Every type not matched above reaches the shared command here, with no source object.
			playAudioCommand.audioType = audioType;
			playAudioCommand.Execute ();
		}
	}

	/// <summary>
	/// playFromObject is set on the shared command; a later plain PlayAudio call clears it
	/// before running.
	/// </summary>
	private void PlayStoppableAudio(AudioType audioType, GameObject playFromObject)
	{
		// Unlike PlayAudio, no type is routed to the dedicated commands here, so ActorTargeted or
		// Footsteps would also go through playAudioCommand.
		playAudioCommand.playFromObject = playFromObject;
		playAudioCommand.audioType = audioType;
		playAudioCommand.Execute ();
	}

	private void StopAudio(GameObject stopFromObject)
	{
		// The same stop command serves every STOP_AUDIO message, so its target object is replaced
		// on each call.
		stopAudioCommand.stopFromObject = stopFromObject;
		stopAudioCommand.Execute ();
	}

	#region ITickable
	
	public void Tick (float delta)
	{
		// The delta argument is ignored, and the cleanup runs on every tick.
		removeAudioWhenItsFinishedPlayingCommand.Execute ();
	}
	
	#endregion
}

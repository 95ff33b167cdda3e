/*
 * Plays the player character's legacy Animation clips, picking one by the playerAnimation value
 * set on the command. Menu idle loops, and character select plays idle once, then a random menu
 * clip, then goes back to looping idle. Each step is scheduled by a coroutine that waits for the
 * default clip's length. The characterStep counter cancels stale steps. Game states loop shoot or
 * run, or play start, slash or magic once. A slash also moves the cutlass to the hand, plays an
 * effect and audio, and after one second returns the cutlass to the body and resumes shooting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerCharacterAnimationCommand : Command.ICommand {

	[IoC.Inject]
	public PlayerModel playerModel { private get; set; }

	[IoC.Inject]
	public PowerUpModel powerUpModel { private get; set; }

	public GameObject playerCharacter { private get; set; }

	public PlayerAnimation playerAnimation { private get; set; }

	/// <summary>
	/// Works as a generation counter: each scheduled step records the value it expects and acts
	/// only if no later call has changed it. MenuIdle resets it to 0, which also cancels any
	/// pending select steps.
	/// </summary>
	private int characterStep = 0;

	private const string MENU_IDLE = "Menu_Idle";
	private const string MENU_SELECT = "Menu_Select";
	private const string MENU_JUMP_SPIN = "Menu_JumpSpin";
	private const string MENU_ROCK = "Menu_Rock";
	private const string MENU_WAVE = "Menu_Wave";
	private const string GAME_SHOOT = "Game_Shoot";
	private const string GAME_RUN = "Game_Run";
	private const string GAME_START = "Game_Start";
	private const string GAME_SLASH = "Game_Slash";
	private const string GAME_MAGIC = "Game_Magic";

	public void Execute () {
		// Any PlayerAnimation value not listed here leaves the animation unchanged.
		switch ( playerAnimation ){
		case PlayerAnimation.MenuIdle:
			MenuIdle ();
			break;
			
		case PlayerAnimation.CharacterSelect:
			CharacterSelect ();
			break;
			
		case PlayerAnimation.NoAnimation:
			NoAnimation ();
			break;
		case PlayerAnimation.GameShoot:
			GameShoot ();
			break;

		case PlayerAnimation.GameRun:
			GameRun ();
			break;

		case PlayerAnimation.GameStart:
			GameStart ();
			break;
			
		case PlayerAnimation.GameSlash:
			GameSlash ();
			break;
			
		case PlayerAnimation.GameMagic:
			GameMagic ();
			break;

		case PlayerAnimation.FinishedRun:
			FinishedMovement ();
			break;
		}
	}

	private void MenuIdle(){
		characterStep = 0;

		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation [ MENU_IDLE ];

		animationState.wrapMode = WrapMode.Loop;
		animationState.enabled = true;

		animation.Play (  MENU_IDLE );
	}

	private string RandomMenuAnimation () {
		// The integer Random.Range excludes the upper bound, so the result is 0 to 3, one for each
		// menu clip.
		int random = Random.Range ( 0, 4 );
		switch ( random ){
		case 0:
			return MENU_SELECT;
			
		case 1:
			return MENU_JUMP_SPIN;
			
		case 2:
			return MENU_ROCK;
			
		case 3:
			return MENU_WAVE;

		default:
			return string.Empty;
		}
	}

	private void CharacterSelect () {
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation [ MENU_IDLE ];

		animationState.wrapMode = WrapMode.Once;
		animationState.enabled = true;

		animation.Play (  MENU_IDLE );

		characterStep++;
		int tempStep = characterStep;
		// The wait uses animation.clip.length, the length of the Animation's default clip, not
		// necessarily MENU_IDLE's.
		Coroutiner.StartCoroutine ( CharacterSelectRandomAnimation ( animation.clip.length, tempStep ) );
	}
	
	/// <summary>
	/// Example: two quick select calls raise characterStep to 1 and then 2, and the first coroutine
	/// sees 2 ≠ 1 and does nothing. A match plays a random clip from its start and then schedules
	/// PlayIdle with a new step value.
	/// </summary>
	private IEnumerator CharacterSelectRandomAnimation ( float time, int tempStep ) {
		yield return new WaitForSeconds ( time );

		if ( characterStep == tempStep ){
			string animationtoPlay = RandomMenuAnimation ();

			Animation animation = playerCharacter.animation;
			AnimationState animationState = animation [ animationtoPlay ];

			animationState.wrapMode = WrapMode.Once;
			animationState.time = 0.0f;
			animationState.enabled = true;

			animation.Play (  animationtoPlay );

			characterStep++;
			int tempStep2 = characterStep;
			Coroutiner.StartCoroutine ( PlayIdle ( animation.clip.length, tempStep2 ) );
		}
	}
	
	/// <summary>
	/// Returns to looping idle only if nothing has changed characterStep since the random clip was
	/// scheduled.
	/// </summary>
	private IEnumerator PlayIdle ( float time, int tempStep2 ) {
		yield return new WaitForSeconds ( time );

		if ( characterStep == tempStep2 ){
			Animation animation = playerCharacter.animation;
			AnimationState animationState = animation [ MENU_IDLE ];

			animationState.wrapMode = WrapMode.Loop;
			animationState.enabled = true;

			animation.Play ( MENU_IDLE );
		}
	}

	/// <summary>
	/// Unlike the other handlers, this checks for a missing Animation. It freezes idle by disabling
	/// the state and setting its speed to 0.
	/// </summary>
	private void NoAnimation () {
		if ( playerCharacter.animation != null ){
			Animation animation = playerCharacter.animation;
			AnimationState animationState = animation [ MENU_IDLE ];
			
			animationState.wrapMode = WrapMode.Once;
			animationState.enabled = false;
			animationState.speed = 0.0f;

		animation.Play (  MENU_IDLE );
		}
	}
	
	private void GameShoot () {
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation [ GAME_SHOOT ];

		animationState.wrapMode = WrapMode.Loop;
		animationState.enabled = true;

		animation.Play (  GAME_SHOOT );
	}
	
	private void GameRun () {
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation [ GAME_RUN ];

		animationState.wrapMode = WrapMode.Loop;
		animationState.enabled = true;

		animation.Play ( GAME_RUN );
	}
	
	private void GameStart () {
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation [ GAME_START ];

		animationState.wrapMode = WrapMode.Once;
		animationState.enabled = true;

		animation.Play (  GAME_START );
	}
	
	/// <summary>
	/// Restarts the slash at time 0 so repeated slashes play from the start. The one-second
	/// RemoveCutlass then puts the cutlass back on the body and resumes the shoot loop.
	/// </summary>
	private void GameSlash () {
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation [ GAME_SLASH ];

		animationState.wrapMode = WrapMode.Once;
		animationState.enabled = true;
		animationState.time = 0.0f;

		animation.Play (  GAME_SLASH );

		Coroutiner.StartCoroutine ( RemoveCutlass () );

		Messenger.Broadcast<GameObject> ( "CUTLASS_HAND", playerModel.playerInGame );

		PlaySlashEffect ();

		PlaySlashAudio ();
	}

	private void PlaySlashEffect () {
		Vector3 playerPosition = playerModel.playerTransform.position;
		// The effect is placed one unit above the player's world position.
		Vector3 effectPosition = new Vector3 ( playerPosition.x, playerPosition.y + 1.0f, playerPosition.z );
		Messenger.Broadcast<EffectType, Vector3> ( "PLAY_EFFECT", EffectType.PlayerCharacterCutlassSlash, effectPosition );
	}
	
	private void PlaySlashAudio () {
		// Uses the power-up sound only while the cutlass power-up is InUse.
		AudioType type = AudioType.CutlassSwipe;
		//if cutlass
		if ( powerUpModel.cutlass == PowerUpInUse.InUse ) {
			type = AudioType.CutlassPowerUp;
		}

		Messenger.Broadcast<AudioType> ( "PLAY_AUDIO", type );
	}
	
	private void GameMagic () {
		Animation animation = playerCharacter.animation;
		AnimationState animationState = animation [ GAME_MAGIC ];

		animationState.wrapMode = WrapMode.Once;
		animationState.enabled = true;

		animation.Play (  GAME_MAGIC );
	}

	private IEnumerator RemoveCutlass () {
		yield return new WaitForSeconds ( 1.0f );
		
		Messenger.Broadcast<GameObject> ( "CUTLASS_BODY", playerModel.playerInGame );

		GameShoot ();
	}

	/// <summary>
	/// Ends a run with a slash if the cutlass power-up is in use, otherwise with the shoot loop.
	/// </summary>
	private void FinishedMovement () {
		if ( powerUpModel.cutlass == PowerUpInUse.InUse ) {
			GameSlash ();
		} else {
			GameShoot ();
		}
	}
}

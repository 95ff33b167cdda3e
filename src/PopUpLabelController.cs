/*
 * Creates all pop-up labels once when injected, then shows score, countdown, tutorial-complete and
 * combo labels in response to messages. Each payload is copied into a shared command before
 * Execute.
 */
using Command;
using UnityEngine;
using IoC;

public class PopUpLabelController : IInitialize {
	
	private ScoreOverActorCommand scoreOverActorCommand;
	private CountDownCommand countDownCommand;
	private TutorialCompletePopUpCommand tutorialCompletePopUpCommand;
	private ComboPopUpCommand comboPopUpCommand;
	
	
	[Inject] public ICommandFactory commandFactory { private get; set; }
	
	public PopUpLabelController(){}

	public void OnInject(){
		BuildCommands();
	}
		
	void BuildCommands(){		
		ICommand createAllPopUpLabels = commandFactory.Build<CreatePopUpLabelsCommand>();
		createAllPopUpLabels.Execute();
		
		scoreOverActorCommand = commandFactory.Build<ScoreOverActorCommand>();
		// ADD_SCORE also reaches the score controller, which runs its own AddScoreCommand with the
		// same payload.
		Messenger.AddListener<AddScore>("ADD_SCORE", DisplayLabelInGame);
		
		countDownCommand = commandFactory.Build<CountDownCommand>();
		Messenger.AddListener("START_COUNTDOWN", CountDown);
		
		tutorialCompletePopUpCommand = commandFactory.Build<TutorialCompletePopUpCommand>();
		Messenger.AddListener("TUTORIAL_COMPLETED", tutorialCompletePopUpCommand.Execute);
		
		comboPopUpCommand = commandFactory.Build<ComboPopUpCommand>();
		Messenger.AddListener<int>("SUCCESSFUL_COMBO", DisplayCombo);
	}
	
	void StartGameCountDown(){
		countDownCommand.height = (-Screen.height/4);
		countDownCommand.speed = .15f;
		countDownCommand.Execute();
	}	
	
	void CountDown(){
		// Integer division happens before negation, so a 1080-pixel screen gives -540 and a
		// 1081-pixel screen also gives -540.
		countDownCommand.height = -(Screen.height/2);
		countDownCommand.speed = .25f;
		countDownCommand.Execute();
	}
	
	void DisplayLabelInGame(AddScore addScore){
		scoreOverActorCommand.scoreAmount = addScore.amount;
		scoreOverActorCommand.objectPosition = addScore.position;
		// The enemyProjectile flag from AddScore becomes displayAtPosition. All four fields are
		// set on each call because the command instance is reused.
		scoreOverActorCommand.displayAtPosition = addScore.enemyProjectile;
		scoreOverActorCommand.multiplier = addScore.multiplier;	
		scoreOverActorCommand.Execute();
	}
	
	void DisplayCombo(int comboAmount){
		comboPopUpCommand.comboAmount = comboAmount;
		comboPopUpCommand.Execute();
	}
}

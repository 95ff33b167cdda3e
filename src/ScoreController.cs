/*
 * Applies the player character multiplier boost once at injection. It then handles score
 * calculation, score adding and combo scoring messages by filling a stored command's input and
 * running it.
 */
using Command;
using UnityEngine;
using IoC;

public class ScoreController : IInitialize {
	private SetPlayerCharacterMultiplierBoostCommand setPlayerCharacterMultiplierBoostCommand;
	private CalculateScoreCommand calculateScoreCommand;
	private AddScoreCommand addScoreCommand;
	private AddComboScoreCommand addComobScoreCommand;

	[Inject] public ICommandFactory commandFactory { private get; set; }
	[Inject] public ScoreModel model{ private get; set; }
	
	public ScoreController(){}
	
	public void OnInject(){	
		BuildCommands();
	}
	
	void BuildCommands(){		
		setPlayerCharacterMultiplierBoostCommand = commandFactory.Build<SetPlayerCharacterMultiplierBoostCommand>();
		setPlayerCharacterMultiplierBoostCommand.Execute();
		
		calculateScoreCommand = commandFactory.Build<CalculateScoreCommand>();
		Messenger.AddListener<AddScore>("CALCULATE_SCORE", CalculateScore);
		
		addScoreCommand = commandFactory.Build<AddScoreCommand>();
		// ADD_SCORE and SUCCESSFUL_COMBO are also handled by the pop-up label controller, so a
		// score or combo both shows a label and reaches these commands.
		Messenger.AddListener<AddScore>("ADD_SCORE", AddScore);
		
		addComobScoreCommand = commandFactory.Build<AddComboScoreCommand>();
		Messenger.AddListener<int>("SUCCESSFUL_COMBO", AddComboScore);
	}
	void CalculateScore(AddScore addScore){
		// Each handler overwrites the shared command's input before Execute, since one instance
		// serves every message.
		calculateScoreCommand.addScore = addScore;
		calculateScoreCommand.Execute();
	}
	
	void AddScore(AddScore addScore){
		addScoreCommand.addScore = addScore;
		addScoreCommand.Execute();
	}
	
	void AddComboScore(int comboAmount){
		addComobScoreCommand.comboAmount = comboAmount;
		addComobScoreCommand.Execute();
	}
}

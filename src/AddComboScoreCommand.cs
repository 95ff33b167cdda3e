/*
 * Turns comboAmount into points through the combo model and adds them to the score, passing true
 * as the flag.
 */
using Command;
using IoC;

public class AddComboScoreCommand : ICommand {

	[Inject] public ScoreModel model {private get; set;}
	[Inject] public ComboModel comboModel {private get; set;}

	public int comboAmount {private get; set;}

	public void Execute () {
	
		int score = comboModel.GetComboScore(comboAmount);
		model.AddScore(score, true);

	}

}

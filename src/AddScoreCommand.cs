/*
 * Passes the amount and multiplier carried by the AddScore payload straight to the score model.
 */
using Command;
using IoC;
using UnityEngine;

public class AddScoreCommand : ICommand {

	[Inject] public ScoreModel model {private get; set;}


	public AddScore addScore {private get; set;}

	public void Execute () {

		model.AddScore(addScore.amount, addScore.multiplier);

	}

}

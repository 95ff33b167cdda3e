/*
 * Looks up the multiplier boost for the current player character's type and stores it on the score
 * model as characterBoost.
 */
using Command;
using IoC;

public class SetPlayerCharacterMultiplierBoostCommand : ICommand {

	[Inject] public ScoreModel scoreModel {private get; set;}
	[Inject] public PlayerCharactersModel playerCharactersModel {private get; set;}
	[Inject] public PlayerModel playerModel {private get; set;}

	public void Execute () {

		PlayerCharacterType type = playerModel.playerCharacter.playerCharacterType;
		int boost = playerCharactersModel.CurrentCharacterMultiplierBoost(type);
		scoreModel.characterBoost = boost;

	}

}

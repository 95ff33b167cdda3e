/*
 * Activates the given screen and gives any screen outside the listed main screens a quick scale-up
 * entrance, then broadcasts CHANGE_SCREEN.
 */
using Command;
using IoC;
using UnityEngine;

public class SetCurrentScreenCommand : ICommand {

	public GameObject screen;

	[Inject] public ScreenModel screenModel {private get; set;}

	public void Execute () {

		screen.SetActive(true);

		// The listed screens are shown with no change to their scale.
		if (screen != screenModel.titleScreen && screen != screenModel.menuScreen && screen != screenModel.gameScreen && screen != screenModel.upgradesScreen && screen != screenModel.getCoinsScreen && screen != screenModel.getFreeCoinsScreen && screen != screenModel.characterSelectScreen && screen != screenModel.mysteryBoxScreen && screen != screenModel.cutlassSelectScreen && screen != screenModel.weeklyChallengeScreen && screen != screenModel.settingsScreen && screen != screenModel.languageScreen && screen != screenModel.aboutUsScreen && screen != screenModel.treasureScreen && screen != screenModel.dailyChallengeScreen) {

			//Animate all screens that are not in the list above
			screen.transform.localScale = new Vector3 (0.9f, 0.9f, 1.0f);
			// The screen starts at 90% width and height and grows to full size over 0.1 seconds.
			TweenScale.Begin(screen, 0.1f, Vector3.one);

		}

		Messenger.Broadcast("CHANGE_SCREEN");

	}

}

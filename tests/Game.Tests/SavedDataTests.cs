using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>
	/// What one scene's root saves through its data service, a fresh start of the app reads.
	/// </summary>
	public class SavedDataTests : SceneTest
	{
		[Fact]
		public void ValueSavedInOneSceneIsReadAfterTheSceneChanges()
		{
			Load("MenuScene");
			object menuContainer = IoC.UnityContainer.current;
			Get<IPermanentDataService>().playerCoins = 1234;

			Messenger.Broadcast("GO_TO_GAME_LOADING_SCENE");
			Step(2);

			Assert.Equal("GameLoadingScene", Host.Scenes.currentScene);
			Assert.NotSame(menuContainer, IoC.UnityContainer.current);
			// A fresh start of the app reads the prefs file again.
			PlayerPrefs.UseFile(PlayerPrefs.filePath);
			Load("MenuLoadingScene");
			Assert.Equal(1234, Get<IPermanentDataService>().playerCoins);
			NoErrors();
		}
	}
}

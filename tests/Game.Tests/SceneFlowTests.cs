/*
 * Walks the host's scene flow: from a plain start, the splash gives way to the title and a Play
 * tap reaches the menu, while a menu loading screen aimed at the title switches there after its
 * wait.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class SceneFlowTests : SceneTest
	{
		[Fact]
		public void StartGoesFromTheSplashThroughTheTitleToTheMenu()
		{
			Host.Scenes.Start();
			Wait(3f);
			Assert.Equal("TitleScene", Host.Scenes.currentScene);
			// The title scene's first frame has to run before its screen is shown.
			Step();
			Assert.True(Get<ScreenModel>().titleScreen.activeSelf);

			Tap(EngineHost.Find("playButton"));
			Step();

			Assert.Equal("MenuScene", Host.Scenes.currentScene);
			Assert.NotNull(Get<MenuScreenPresentation>());
			NoErrors();
		}

		[Fact]
		public void TheMenuLoadingScreenSetForTheTitleGoesThereAfterItsWait()
		{
			Host.Scenes.Build("MenuLoadingScene");
			SceneView<View.LoadingScreen.MenuLoadingScreenView>().sceneToLoad = MenuSceneToLoad.TitleScene;
			Wait(2.5f);

			Assert.Equal("TitleScene", Host.Scenes.currentScene);
			NoErrors();
		}
	}
}

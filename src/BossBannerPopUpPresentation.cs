/*
 * On "DISPLAY_BOSS_INTRO_BANNER", shows the boss banner for 1.95 seconds and forces it over other
 * pop-ups. The title and sound are intro or outro depending on the cannon boss state. Game music
 * is paused, and a coroutine resumes it 2.6 seconds later, so the music stays quiet a little past
 * the banner's length.
 */
using UnityEngine;
using System.Collections;

public class BossBannerPopUpPresentation : AbstractPresentation, IoC.IInitialize {
	public GameObject  banner;

	public readonly string titleTextPropertyChanged = "titleTextPropertyChanged";
	
	[IoC.Inject]
	public CannonBossModel cannonBossModel { private get; set; }

	public void OnInject() {	
		Messenger.AddListener("DISPLAY_BOSS_INTRO_BANNER", DisplayBossBanner);
	}
	
	void DisplayBossBanner() {
		UpdateProperty(titleTextPropertyChanged);
		
		AudioType audio = AudioType.CannonBossIntroMusic;
		
		// A completed boss swaps the intro music for the HighScore sound, which matches the outro
		// text that GetTitle returns for the same state.
		if(cannonBossModel.state == CannonBossState.Complete) {
			audio = AudioType.HighScore;
		}
			
		PopUpData data = new PopUpData();
		data.popUp = banner;
		data.forceOverride = true;
        data.length = 1.95f;
		data.audioType = audio;
		
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", data);
		
		PauseMusic();
	}
	
	void PauseMusic() {
		Messenger.Broadcast("PAUSE_GAME_MUSIC");
		Coroutiner.StartCoroutine(PlayMusic());
	}

	IEnumerator PlayMusic() {
		yield return new WaitForSeconds(2.6f);
		Messenger.Broadcast("PLAY_GAME_MUSIC");	
	}

	public string GetTitle() {
		if(cannonBossModel.state == CannonBossState.Complete) {
			return Localization.instance.Get("cannonBossBattleOutro");
		}
		
		return Localization.instance.Get("cannonBossBattleIntro");
	}
}

/*
 * Listens for "DISPLAY_TAP_BANNER" and shows a short tap prompt. The title is set to the localized
 * "cannonBossBattleTap" text, which raises its property change. The banner then goes to the pop-up
 * system for 0.7 seconds with no sound.
 */
using UnityEngine;

public class BossBannerTapPopUpPresentation : AbstractPresentation, IoC.IInitialize {
	public GameObject  banner;

	private string _title;
	
	public readonly string titleTextPropertyChanged = "titleTextPropertyChanged";
	
	public string title {
		get { return _title; }
		private set {
			_title = value;
			UpdateProperty(titleTextPropertyChanged);
		}
	}

	public void OnInject() {	
		Messenger.AddListener("DISPLAY_TAP_BANNER", DisplayTabBanner);
	}
	
	void DisplayTabBanner() {
		title = Localization.instance.Get("cannonBossBattleTap");
		
		DisplayBossBanner(0.7f, AudioType.None);
	}
	
	void DisplayBossBanner(float time, AudioType audio) {		
		PopUpData data = new PopUpData();
		data.popUp = banner;
        data.length = time;
		data.audioType = audio;
		
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", data);
	}
}

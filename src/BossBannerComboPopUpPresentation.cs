/*
 * Shows a combo banner when "DISPLAY_SWIPE_BANNER" is broadcast. It sets a localized title, and
 * setting the title announces the change through UpdateProperty. It then asks the shared pop-up
 * system to show the banner object for five seconds with no sound.
 */
using UnityEngine;

public class BossBannerComboPopUpPresentation : AbstractPresentation, IoC.IInitialize {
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
		Messenger.AddListener("DISPLAY_SWIPE_BANNER", DisplaySwipeBanner);
	}
	
	void DisplaySwipeBanner() {
		string s = Localization.instance.Get("cannonBossBattleCombo");
		string combo = Localization.instance.Get("ActorNameExploadableBarrel");
		// The "cannonBossBattleCombo" text is a format pattern, and the
		// "ActorNameExploadableBarrel" text is its single argument.
		title = string.Format(s, combo);
		
		DisplayBossBanner(5f, AudioType.None);
	}
	
	void DisplayBossBanner(float time, AudioType audio) {		
		PopUpData data = new PopUpData();
		data.popUp = banner;
        data.length = time;
		data.audioType = audio;
		
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", data);
	}
}

/*
 * Shows the level-up pop-up when "LEVEL_UP_SCREEN" delivers a completed mission set. The set's
 * position, reward and reward value are copied and announced before the pop-up is requested, so
 * the view holds current values when it appears. ClosePopUp is passed as the pop-up's callback and
 * broadcasts "CHECK_LEVEL_UP_REWARD".
 */
using UnityEngine;

public class LevelUpScreenPresentation : AbstractPresentation, IoC.IInitialize {
	public readonly  string levelUpPropertyChanged = "levelUpPropertyChanged";
	
	public GameObject viewGameObject { private get; set; }
	
	public int missionSetPosition { get; private set; }
	public int rewardValue { get; private set; }
	public MissionReward reward { get; private set; }
	
	public void OnInject() {
		PresentationEvents();
	}

	void PresentationEvents() {
		Messenger.AddListener<MissionSetComplete>("LEVEL_UP_SCREEN", PopUpScreen);
	}

	void PopUpScreen(MissionSetComplete missionSetComplete) {
		GetUpdatedValues(missionSetComplete);
		
		PopUpData data = new PopUpData();
		data.popUp = viewGameObject;
		data.length = 3.5f;
		data.audioType = AudioType.MissionSetComplete;
		data.callback = ClosePopUp;
		Messenger.Broadcast<PopUpData>("DISPLAY_POP_UP", data);
	}
	
	void GetUpdatedValues(MissionSetComplete missionSetComplete) {
		missionSetPosition = missionSetComplete.missionSetPosition;
		reward = missionSetComplete.reward;
		rewardValue = missionSetComplete.rewardValue;
		UpdateProperty(levelUpPropertyChanged);
	}
	
	void ClosePopUp() {
		Messenger.Broadcast("CHECK_LEVEL_UP_REWARD");
	}
}

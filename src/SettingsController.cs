/*
 * Stores the language from each CHANGE_LANGUAGE event in the injected SettingsModel.
 * LanguageController also handles this event and writes the same field.
 */
using IoC;
using UnityEngine;

public class SettingsController: IInitialize {
	[Inject]
	public SettingsModel model { private get; set; }
	
	//dependency injection
	public void OnInject(){
		Messenger.AddListener<LanguageType>("CHANGE_LANGUAGE",ChangeLanguage);
	}
	
	//----------
	private void ChangeLanguage(LanguageType language){
		model.language = language;
	}	
}

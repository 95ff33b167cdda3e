/*
 * Chooses the active language and swaps the UI font to match. OnInject subscribes to
 * CHANGE_LANGUAGE. Then AutoDetect fills in a language from the device setting only when none is
 * stored, and finally the stored language is applied. Applying a language sets the Localization
 * language name, writes the language back to SettingsModel, and loads a UIFont from Resources that
 * becomes the replacement of the model's default font.
 */
using IoC;
using UnityEngine;

/*
Loading the correct language localisation and font
*/

public class LanguageController: IInitialize {
	[Inject]
	public LanguageModel model { private get; set; }
	[Inject]
	public SettingsModel settingsModel { private get; set; }

	//dependency injection
	public void OnInject()
	{
		Messenger.AddListener<LanguageType>("CHANGE_LANGUAGE",ChangeLanguage);
		AutoDetect();
		// AutoDetect must run first. Otherwise a stored LanguageType.None would reach
		// ChangeLanguage, match no case, and set the font replacement to null.
		ChangeLanguage(settingsModel.language);
	}
	
	private void AutoDetect()
	{
		// A language already stored in settings is never overwritten by the device setting.
		if(settingsModel.language == LanguageType.None)
		{
			switch (Application.systemLanguage)
			{
				case SystemLanguage.Italian:
					settingsModel.language = LanguageType.italian;
					break;
				case SystemLanguage.French:
					settingsModel.language = LanguageType.french;
					break;
				case SystemLanguage.Spanish:
					settingsModel.language = LanguageType.spanish;
					break;
				case SystemLanguage.German:
					settingsModel.language = LanguageType.german;
					break;
				case SystemLanguage.Japanese:
					settingsModel.language = LanguageType.japanese;
					break;
				case SystemLanguage.Korean:
					settingsModel.language = LanguageType.korean;
					break;
				case SystemLanguage.Russian:
					settingsModel.language = LanguageType.russian;
					break;
				case SystemLanguage.Portuguese:
					settingsModel.language = LanguageType.brazilianPortuguese;
					break;
				case SystemLanguage.Chinese:
					settingsModel.language = LanguageType.mandarin;
					break;
				// ChineseSimplified and every system language not listed above fall through to
				// English; only SystemLanguage.Chinese maps to mandarin.
				case SystemLanguage.ChineseSimplified:
				case SystemLanguage.English:
				default:
					settingsModel.language = LanguageType.english;
					break;
			}
		}
	}
	
	private void ChangeLanguage(LanguageType language)
	{
		Debug.Log("change language " + language);
		UIFont font = null;
		// Each case pairs a Localization language name with a font resource path. A LanguageType
		// with no case leaves font null and skips the Localization and settings updates.
		switch(language)
		{
			case LanguageType.english:
				font = SetLanguageFont("English","Fonts/walibi-holland",language);
				break;
			
			case LanguageType.italian:
				font = SetLanguageFont("Italian","Fonts/walibi-holland",language);
				break;
			
			case LanguageType.french:
				font = SetLanguageFont("French","Fonts/walibi-holland",language);
				break;
			
			case LanguageType.spanish:
				font = SetLanguageFont("Spanish","Fonts/walibi-holland",language);
				break;
			
			case LanguageType.german:
				font = SetLanguageFont("German","Fonts/walibi-holland",language);
				break;
			
			case LanguageType.japanese:
				font = SetLanguageFont("Japanese","Fonts/DejaVuSerif",language);
				break;
					
			case LanguageType.korean:
				font = SetLanguageFont("Korean","Fonts/UnDinaru",language);
				break;
					
			case LanguageType.russian:
				font = SetLanguageFont("Russian","Fonts/DejaVuSerif",language);
				break;
					
			case LanguageType.brazilianPortuguese:
				font = SetLanguageFont("BrazilianPortuguese","Fonts/walibi-holland",language);
				break;
			
			case LanguageType.mandarin:
				font = SetLanguageFont("Mandarin","Fonts/DejaVuSerif",language);
				break;
		}
		// If Resources.Load finds no UIFont at the path, the as cast yields null, and that null is
		// assigned here.
		model.defaultFont.replacement = font;
	}

	private UIFont SetLanguageFont(string language,string font,LanguageType languageType)
	{
		// The language is set on Localization and stored in settings before the font is loaded, so
		// both updates happen even if the load returns null.
		Localization.instance.currentLanguage = language;
		settingsModel.language = languageType;
		UIFont uiFont = Resources.Load(font,typeof(UIFont)) as UIFont;
		return uiFont;
	}
}

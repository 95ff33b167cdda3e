/*
 * Defines language names and font resource paths as constants, and loads two fonts whenever an
 * instance is created. Names and paths are separate constants with no lookup between them here,
 * and several languages share one path.
 */
using UnityEngine;

public class LanguageModel
{
	public const string ENGLISH = "English";
	public const string ITALIAN = "Italian";
	public const string FRENCH = "French";
	public const string SPANISH = "Spanish";
	public const string GERMAN = "German";
	public const string JAPANESE = "Japanese";
	public const string KOREAN = "Korean";
	public const string RUSSIAN = "Russian";
	public const string BRAZILIAN_PORTUGUESE = "BrazilianPortuguese";
	public const string MANDARIN = "Mandarin";
	
	public const string ENGLISH_FONT = "Fonts/walibi-holland";
	public const string ITALIAN_FONT = "Fonts/walibi-holland";
	public const string FRENCH_FONT = "Fonts/walibi-holland";
	public const string SPANISH_FONT = "Fonts/walibi-holland";
	public const string GERMAN_FONT = "Fonts/walibi-holland";
	public const string JAPANESE_FONT = "Fonts/DejaVuSerif";
	public const string KOREAN_FONT = "Fonts/UnDinaru";
	public const string RUSSIAN_FONT = "Fonts/DejaVuSerif";
	public const string BRAZILIAN_PORTUGUESE_FONT = "Fonts/walibi-holland";
	public const string MANDARIN_FONT = "Fonts/DejaVuSerif";
	
	public const string UNIVERSAL_NUMBER_FONT = "Fonts/universal-number";
	
	/// <summary>
	/// Field initializers run at construction, so each new instance calls Resources.Load; the as
	/// cast leaves null if the asset is missing or is not a UIFont.
	/// </summary>
	public UIFont defaultFont = Resources.Load(ENGLISH_FONT, typeof(UIFont)) as UIFont;
	public UIFont numberFont = Resources.Load(UNIVERSAL_NUMBER_FONT, typeof(UIFont)) as UIFont;
}

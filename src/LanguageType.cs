/// <summary>
/// Stored as an int; None is 0, so a missing saved value means the device language is used.
/// </summary>
public enum LanguageType {
    None,
    english,
    italian,
    french,
    spanish,
    german,
    japanese,
    korean,
    russian,
    brazilianPortuguese,
    mandarin
}

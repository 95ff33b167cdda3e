/// <summary>
/// String keys for character purchase and Facebook-like character messages.
/// </summary>
public class CharacterSelectMessages
{
	public const string PURCHASE_CHARACTER = "PURCHASE_CHARACTER";
	public const string FACEBOOK_LIKE_CHARACTER = "FACEBOOK_LIKE_CHARACTER";
}

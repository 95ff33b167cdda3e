/// <summary>
/// Gender values for Flurry analytics; MALE is zero and the default.
/// </summary>
public enum FlurryGender
{
	MALE,
	FEMALE
}

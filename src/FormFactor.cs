/// <summary>
/// Device form factor, iPad or iPhone; iPad is zero, the default.
/// </summary>
public enum FormFactor
{
	iPad,	
	iPhone
}

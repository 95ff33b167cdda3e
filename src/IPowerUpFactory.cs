/// <summary>
/// Returns an IActor for an InGamePowerUpType; Main binds it to InGamePowerUpFactory.
/// </summary>
public interface IPowerUpFactory
{
	IActor Create(InGamePowerUpType type);
}

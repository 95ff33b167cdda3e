/// <summary>
/// A command that is executed once and then updated every frame by its owner.
/// </summary>
public interface ICommandUpdate
{
	void Execute();

	void Update();
}

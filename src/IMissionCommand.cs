/// <summary>
/// Has write-only amount and goal properties and a single Execute call.
/// </summary>
public interface IMissionCommand
{
	int amount { set; }

	int goal { set; }

	void Execute();
}

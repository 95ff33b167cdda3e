/// <summary>
/// Holds the current game state and game-over reason, and passes a session counter through to the
/// permanent data service.
/// </summary>
public class GameStateModel
{
	[IoC.Inject]
	public IPermanentDataService permanentDataService { private get; set; }
	public GameState state;
	public GameOverReason gameOverReason;
	
	public int gameSessionsSinceUpdate
	{
		get { return permanentDataService.gameSessionsSinceUpdate; }
		set { permanentDataService.gameSessionsSinceUpdate = value; }
	}
}

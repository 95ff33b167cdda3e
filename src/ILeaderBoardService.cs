/// <summary>
/// A marker with no members; Main binds it to FacebookLeaderBoardService for both stores.
/// </summary>
public interface ILeaderBoardService
{
}

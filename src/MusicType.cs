/// <summary>
/// AreaMusic is 0, the type FadeInGameMusicCommand plays when none is set.
/// </summary>
public enum MusicType {
    AreaMusic,
    CoinRushMusic,
    GameMusic
}

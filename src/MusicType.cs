/// <summary>
/// AreaMusic is 0, the type FadeInGameMusicCommand plays when none is set. The music commands play
/// the game music for AreaMusic, and AudioController asks for it as GameMusic: both name it.
/// </summary>
public enum MusicType {
    AreaMusic,
    CoinRushMusic,
    GameMusic = AreaMusic
}

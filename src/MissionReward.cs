/// <summary>
/// The reward kinds a MissionSetComplete can carry: coins or a ruby.
/// </summary>
public enum MissionReward {
    Coins250,
    Ruby1
}

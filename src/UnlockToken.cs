/// <summary>
/// Token kinds; None is 0, so a default value means no token.
/// </summary>
public enum UnlockToken {
    None,
    BambooToken,
    CutlassToken
}

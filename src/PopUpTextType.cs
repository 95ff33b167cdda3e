/// <summary>
/// Kinds of pop-up text; PopUpTextTypeEnumComparer compares them as dictionary keys.
/// </summary>
public enum PopUpTextType {
    Score,
    Combo,
    CountDown,
    Tutorial
}

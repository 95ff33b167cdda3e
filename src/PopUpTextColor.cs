/// <summary>
/// The colours a pop-up text can be drawn in.
/// </summary>
public enum PopUpTextColor {
    Yellow,
    White,
    Red,
    Green
}

/// <summary>
/// Whether pop-up text is placed above or below other text.
/// </summary>
public enum PopUpTextPriority {
    Above,
    Below
}

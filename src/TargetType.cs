/// <summary>
/// Target kinds; Actor is the only one defined.
/// </summary>
public enum TargetType {
    Actor
}

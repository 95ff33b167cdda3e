/// <summary>
/// Camera setups per device shape; iPhone5 is zero and so the default.
/// </summary>
public enum CameraType {
    iPhone5,
    iPhone4,
    iPad
}

/// <summary>
/// Names the mouse input channels: none, the scroll wheel, and the X and Y axes.
/// </summary>
public enum MouseCodeEnum
{
    None,
    ScrollWheel,
    X,
    Y
}

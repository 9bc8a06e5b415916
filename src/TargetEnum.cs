/// <summary>
/// Five target kinds, numbered 0 to 4: height, distance, pan X, pan Y and pivot.
/// </summary>
public enum TargetEnum
{
    Height,
    Distance,
    PanX,
    PanY,
    Pivot
}

/// <summary>
/// Three billboard rendering modes, numbered 0 to 2: normal, horizontal and vertical.
/// </summary>
public enum RenderBillBoardType
{
    Normal,
    Horizontal,
    Vertical
}

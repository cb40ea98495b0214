/// <summary>
/// Horizontal placements Left, Center and Right; Count equals three, the number of placements.
/// </summary>
public enum E_XPosition
{
    Left,
    Center,
    Right,
    Count
}

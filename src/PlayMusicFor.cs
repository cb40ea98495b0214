/// <summary>
/// Cases for which music is played, Win, Lose, Button and Checkpoint; Count equals four.
/// </summary>
public enum PlayMusicFor
{
    Win,
    Lose,
    Button,
    Checkpoint,
    Count
}

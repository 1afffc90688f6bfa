/// <summary>
/// The screen or phase the game is in.
/// </summary>
public enum GameState
{
    MenuStatistics
}

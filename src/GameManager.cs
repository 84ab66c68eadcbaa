/// <summary>
/// The state of the running mini-game; Spin turns only while it is Playing.
/// </summary>
public static class GameManager
{
    public enum GameState
    {
        Playing
    }

    public static GameState CurrentState;
}

/// <summary>
/// Tells the jump mini-game that it is entered from the pet scene.
/// </summary>
public static class UIController
{
    public static bool prviUlaz;
}

/// <summary>
/// Coins picked up in the circle mini-game, cleared by CoinManager after they are counted.
/// </summary>
public static class Picker
{
    public static int CoinsNumber;
}

/// <summary>
/// Coins won outside the pet scene, added once to the balance by CoinManager.Startup.
/// </summary>
public static class Moneyyy
{
    public static int Money;
}

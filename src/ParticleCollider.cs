/// <summary>
/// Set while the shower's particles touch the pet; ShowerController clears it on release.
/// </summary>
public static class ParticleCollider
{
    public static bool _ParticleCollider;
}

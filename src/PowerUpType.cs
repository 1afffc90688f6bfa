/// <summary>
/// The kind of a power-up pickup.
/// </summary>
public enum PowerUpType
{
    none
}

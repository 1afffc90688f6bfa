/// <summary>
/// Why a coin went back to the pool.
/// </summary>
public enum CoinDestroyReason
{
    DELETE_ALL
}

/// <summary>
/// Item operations: Sell is 0 and Use is 1, each with an upper-case alias.
/// </summary>
public enum OperationType  
{
    Sell = 0,
    Use = 1,
    SELL = Sell,
    USE = Use,
}

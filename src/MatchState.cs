/// <summary>
/// Flag values; HasSymbolAndMatch 3 combines HasSymbol 1 and HasMatch 2.
/// </summary>
internal enum MatchState
{
    HasSymbol = 1,
    HasMatch = 2,
    HasSymbolAndMatch = 3
}

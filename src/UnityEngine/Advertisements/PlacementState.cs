namespace UnityEngine.Advertisements
{
    /// <summary>
    /// State of an ad placement.
    /// </summary>
    public enum PlacementState
    {
        /// <summary>
        /// Only Ready means an ad can be shown now. The other states mean wait or skip.
        /// </summary>
        Ready,
        NotAvailable,
        Disabled,
        Waiting,
        NoFill
    }
}

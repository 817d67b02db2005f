/*
 * Result of an orientation test: clockwise, counter-clockwise or collinear points.
 */
namespace FluffyUnderware.Curvy.ThirdParty.poly2tri
{
    /// <summary>
    /// Orientation
    /// </summary>
    public enum Orientation
    {
        CW,
        CCW,
        Collinear
    }
}

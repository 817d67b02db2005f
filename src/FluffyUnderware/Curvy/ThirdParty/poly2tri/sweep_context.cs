/*
 * Options choosing the triangulation input mode and the sweep algorithm.
 */
namespace FluffyUnderware.Curvy.ThirdParty.poly2tri
{
    public enum TriangulationMode
    {
        Unconstrained,
        Constrained,
        Polygon
    }

    public enum TriangulationAlgorithm
    {
        DTSweep
    }
}

using UnityEngine;

namespace FluffyUnderware.Curvy.Legacy
{
    /// <summary>
    /// Build mode for the legacy SplinePathCloneBuilder extension
    /// </summary>
    public enum SplinePathCloneBuilderMode { CloneIndividual, CloneGroup }
}

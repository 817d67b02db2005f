using UnityEngine;
using FluffyUnderware.Curvy.Utils;
using FluffyUnderware.DevTools;
using FluffyUnderware.DevTools.Extensions;

namespace FluffyUnderware.Curvy.Generator
{
    /// <summary>
    /// Specifies if a Module retrieves data from its Source or Itself
    /// </summary>
    public enum CGReferenceMode
    {
        /// <summary>
        /// Source
        /// </summary>
        Source,
        /// <summary>
        /// Self
        /// </summary>
        Self
    }

    /// <summary>
    /// Picks which texture axis is scaled to keep the aspect ratio. Off leaves the UVs alone.
    /// </summary>
    public enum CGKeepAspectMode
    {
        /// <summary>
        /// No special treatment
        /// </summary>
        Off,
        /// <summary>
        /// Scale Y to keep Textures Aspect
        /// </summary>
        ScaleU,
        /// <summary>
        /// Scale X to keep Textures Aspect
        /// </summary>
        ScaleV
    }

    /// <summary>
    /// Collider Types
    /// </summary>
    public enum CGColliderEnum
    {
        /// <summary>
        /// No Collider
        /// </summary>
        None,
        /// <summary>
        /// These follow None in declaration order, so they take the values 1, 2 and 3.
        /// </summary>
        Mesh,
        Box,
        Sphere
    }

    /// <summary>
    /// UV channels
    /// </summary>
    public enum CGUVEnum
    {
        /// <summary>
        /// U
        /// </summary>
        U,
        /// <summary>
        /// V
        /// </summary>
        V
    }

    /// <summary>
    /// Yes/No/Auto Enumeration for CG
    /// </summary>
    public enum CGYesNoAuto
    {
        /// <summary>
        /// Use YES
        /// </summary>
        Yes,
        /// <summary>
        /// Use No
        /// </summary>
        No,
        /// <summary>
        /// Let module decide
        /// </summary>
        Auto
    }
}

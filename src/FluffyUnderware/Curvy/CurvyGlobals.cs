using System;
using FluffyUnderware.DevTools;
using FluffyUnderware.DevTools.Extensions;
#if UNITY_EDITOR
using UnityEditor;
#endif
using UnityEngine;

namespace FluffyUnderware.Curvy
{
    /// <summary>
    /// Method of Interpolation
    /// </summary>
    public enum CurvyInterpolation
    {
        /// <summary>
        /// Linear
        /// </summary>
        Linear,
        /// <summary>
        /// Catmull-Rom
        /// </summary>
        CatmullRom,
        /// <summary>
        /// Kochanek-Bartels (TCB)
        /// </summary>
        TCB,
        /// <summary>
        /// Bezier
        /// </summary>
        Bezier
    }

    /// <summary>
    /// Plane
    /// </summary>
    public enum CurvyPlane
    {
        /// <summary>
        /// XY plane
        /// </summary>
        XY,
        /// <summary>
        /// XZ plane
        /// </summary>
        XZ,
        /// <summary>
        /// YZ plane
        /// </summary>
        YZ
    }

    /// <summary>
    /// Orientation mode
    /// </summary>
    public enum CurvyOrientation
    {
        /// <summary>
        /// Don't touch it
        /// </summary>
        None,
        /// <summary>
        /// Dynamic orientation
        /// </summary>
        Dynamic,
        /// <summary>
        /// Static orientation
        /// </summary>
        Static
    }

    /// <summary>
    /// Orientation swirl
    /// </summary>
    public enum CurvyOrientationSwirl
    {
        /// <summary>
        /// Normal alignment per Segment
        /// </summary>
        None,
        /// <summary>
        /// Gradual alignment per Segment
        /// </summary>
        Segment,
        /// <summary>
        /// Gradual alignment per Anchor goup 
        /// </summary>
        AnchorGroup,
        /// <summary>
        /// Gradual alignment per Anchor group - group distance is absolute
        /// </summary>
        AnchorGroupAbs
    }

    /// <summary>
    /// Update method used by Curvy
    /// </summary>
    public enum CurvyUpdateMethod
    {
        /// <summary>
        /// Update
        /// </summary>
        Update,
        /// <summary>
        /// LateUpdate
        /// </summary>
        LateUpdate,
        /// <summary>
        /// FixedUpdate
        /// </summary>
        FixedUpdate
    }

    /// <summary>
    /// Bezier connection mode for a Spline
    /// </summary>
    public enum CurvyBezierModeEnum
    {
        /// <summary>
        /// No Connection
        /// </summary>
        None = 0,
        /// <summary>
        /// Connects I/O directions
        /// </summary>
        Direction = 1,
        /// <summary>
        /// Connect I/O lengths
        /// </summary>
        Length = 2,
        /// <summary>
        /// Connect I/O
        /// </summary>
        Connections = 1 << 2       
    }

    /// <summary>
    /// Connection Headings
    /// </summary>
    public enum ConnectionHeadingEnum
    {
        /// <summary>
        /// Backwards
        /// </summary>
        Minus = -1,
        /// <summary>
        /// Default
        /// </summary>
        Sharp = 0,
        /// <summary>
        /// Forward
        /// </summary>
        Plus = 1,
        /// <summary>
        /// Automatic
        /// </summary>
        Auto = 2
    }

    /// <summary>
    /// Spline clamping
    /// </summary>
    public enum CurvyClamping
    {
        /// <summary>
        /// Clamping
        /// </summary>
        Clamp,
        /// <summary>
        /// Looping
        /// </summary>
        Loop,
        /// <summary>
        /// PingPong
        /// </summary>
        PingPong
    }

    /// <summary>
    /// Position modes
    /// </summary>
    public enum CurvyPositionMode
    {
        /// <summary>
        /// Relative
        /// </summary>
        Relative,
        /// <summary>
        /// World Units
        /// </summary>
        WorldUnits
    }

    /// <summary>
    /// Repeating order
    /// </summary>
    public enum CurvyRepeatingOrderEnum
    {
        /// <summary>
        /// Random
        /// </summary>
        Random,
        /// <summary>
        /// Row
        /// </summary>
        Row
    }
}

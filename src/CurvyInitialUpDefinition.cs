using System;

/// <summary>
/// Definition of the initial Up vector
/// </summary>
[Obsolete]
public enum CurvyInitialUpDefinition
{
    /// <summary>
    /// Obsolete, so using it causes a compiler warning.
    /// </summary>
    ControlPoint,
    MinAxis
}

using System;

namespace FluffyUnderware.DevTools
{
    /// <summary>
    /// Sets the value clamping type
    /// </summary>
    public enum DTValueClamping
    {
        /// <summary>
        /// No clamping
        /// </summary>
        None,
        /// <summary>
        /// Minimum clamping
        /// </summary>
        Min,
        /// <summary>
        /// Maximum clamping
        /// </summary>
        Max,
        /// <summary>
        /// Min and Max clamping
        /// </summary>
        Range

    }  

    /// <summary>
    /// MessageBox types
    /// </summary>
    public enum DTMessageType
    {
        /// <summary>
        /// No Icon
        /// </summary>
        None,
        /// <summary>
        /// Info Icon
        /// </summary>
        Info,
        /// <summary>
        /// Warning Icon
        /// </summary>
        Warning,
        /// <summary>
        /// Error Icon
        /// </summary>
        Error
    }        
}

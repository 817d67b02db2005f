using System;

namespace UnityEngine.Advertisements
{
    /// <summary>
    /// Enum describing result received from video advertisement view.
    /// </summary>
    public enum ShowResult
    {
        /// <summary>
        /// Video playback has failed.
        /// </summary>
        Failed,

        /// <summary>
        /// Video was skipped.
        /// </summary>
        Skipped,

        /// <summary>
        /// Ad was completed and a reward should be granted.
        /// </summary>
        Finished
    }
}

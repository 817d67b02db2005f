using System;

namespace FluffyUnderware.Curvy
{
    /// <summary>
    /// Interface for an interpolatable Metadata
    /// </summary>
    public interface ICurvyInterpolatableMetadata : ICurvyMetadata
    {
        /// <summary>
        /// Untyped Value
        /// </summary>
        object Value { get; }
        /// <summary>
        /// Interpolate with an untyped Metdata
        /// </summary>
        /// <param name="b">Metadata</param>
        /// <param name="f">Relative position</param>
        /// <returns>untyped object</returns>
        object InterpolateObject(ICurvyMetadata b, float f);
    }

    /// <summary>
    /// Interface for an interpolatable Metadata
    /// </summary>
    /// <typeparam name="U">Type</typeparam>
    public interface ICurvyInterpolatableMetadata<U> : ICurvyInterpolatableMetadata
    {
        /// <summary>
        /// Interpolate with a typed Metadata
        /// </summary>
        /// <param name="b">Metadata</param>
        /// <param name="f">Relative position</param>
        /// <returns>typed object</returns>
        U Interpolate(ICurvyMetadata b, float f);
    }
}

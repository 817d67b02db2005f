using System;
using FluffyUnderware.Curvy;
using FluffyUnderware.Curvy.Utils;
using FluffyUnderware.DevTools;
using UnityEngine;

namespace FluffyUnderware.Curvy.Generator
{
    /// <summary>
    /// Makes a Module Slot consider External Connections
    /// </summary>
    public interface IExternalInput
    {
        /// <summary>
        /// TRUE if Slot supports IPE
        /// </summary>
        bool SupportsIPE { get; }
    }

    /// <summary>
    /// Module supporting <see cref="IOnRequestProcessing"/>
    /// </summary>
    public interface IOnRequestPath : IOnRequestProcessing
    {
        /// <summary>
        /// Path Length
        /// </summary>
        float PathLength { get; }
        /// <summary>
        /// Path IsClosed
        /// </summary>
        bool PathIsClosed { get; }
    }

    /// <summary>
    /// Module supporting OnRequestProccessing
    /// </summary>
    public interface IOnRequestProcessing
    {
        /// <summary>
        /// Retrieve requested data
        /// </summary>
        /// <param name="requestedBy">Output Slot requesting data</param>
        /// <param name="requestedSlot">requested Output Slot</param>
        /// <param name="requests">Requested <see cref="CGDataRequestParameter"/></param>
        /// <returns>An array of CGData[] with the requested data</returns>
        CGData[] OnSlotDataRequest(CGModuleInputSlot requestedBy, CGModuleOutputSlot requestedSlot, params CGDataRequestParameter[] requests);
    }

    /// <summary>
    /// Used by the CGResourceLoaderUtility
    /// </summary>
    public interface ICGResourceLoader
    {
        /// <summary>
        /// Create the requested Resource
        /// </summary>
        /// <param name="module">Module requesting the resource</param>
        /// <param name="context">Loading context</param>
        /// <returns></returns>
        Component Create(CGModule module, string context);
        /// <summary>
        /// Destroy the resource
        /// </summary>
        /// <param name="module">Module which created the resource</param>
        /// <param name="obj">Resource to destroy</param>
        /// <param name="context">Unloading context</param>
        /// <param name="kill">If TRUE, Object will be fully destroyed instead of just pushed to the cache</param>
        void Destroy(CGModule module, Component obj, string context, bool kill);
    }

    /// <summary>
    /// Used by modules reading from a certain collection
    /// </summary>
    public interface ICGResourceCollection
    {
        /// <summary>
        /// Item array of selected collection
        /// </summary>
        Component[] ItemsArray { get; }
        /// <summary>
        /// The number of selected items
        /// </summary>
        int Count { get; }
    }
}

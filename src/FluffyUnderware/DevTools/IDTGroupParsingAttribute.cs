using System;
using FluffyUnderware.DevTools.Extensions;
using UnityEngine;


namespace FluffyUnderware.DevTools
{
    /// <summary>
    /// Attribute interface of a group parsing attribute
    /// </summary>
    public interface IDTGroupParsingAttribute
    {
        /// <summary>
        /// Path to the parent group
        /// </summary>
        string Path { get; }
    }  
}

namespace FluffyUnderware.DevTools
{
    /// <summary>
    /// Interface for Singleton Managers
    /// </summary>
    public interface IDTSingleton
    {
        /// <summary>
        /// This method is called when a doubleloaded Singleton Instance detected 
        /// </summary>
        /// <param name="newInstance">doubleloaded SingletonManager</param>
        void MergeDoubleLoaded(IDTSingleton newInstance);
    }
}

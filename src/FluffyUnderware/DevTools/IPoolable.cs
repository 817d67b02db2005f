namespace FluffyUnderware.DevTools
{
    /// <summary>
    /// Interface for poolable objects
    /// </summary>
    public interface IPoolable
    {
        /// <summary>
        /// Called before an object is pushed back to the pool.
        /// </summary>
        void OnBeforePush();
        /// <summary>
        /// Called after an object has been popped from the pool
        /// </summary>
        void OnAfterPop();
    }
}

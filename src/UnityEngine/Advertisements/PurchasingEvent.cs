/*
 * Numeric codes naming the kinds of purchasing event messages.
 */
namespace UnityEngine.Advertisements
{
    public enum PurchasingEvent
    {
        COMMAND = 0,
        VERSION = 1,
        CATALOG = 2,
        INITIALIZATION = 3,
        EVENT = 4
    }
}

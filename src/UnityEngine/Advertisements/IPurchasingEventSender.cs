/*
 * Contract for forwarding a purchasing event payload string to a receiver.
 */
namespace UnityEngine.Advertisements
{
    internal interface IPurchasingEventSender
    {
        void SendPurchasingEvent(string payload);
    }
}

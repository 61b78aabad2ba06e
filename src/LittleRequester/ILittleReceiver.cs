/*
 * Callback through which LittleHttpNetworkRequester hands a LittleResponse to a non-null request
 * sender.
 */
using UnityEngine;

namespace LittleRequester
{
    public interface ILittleReceiver
    {
        void OnMessageReceived(LittleResponse response);
    }
}

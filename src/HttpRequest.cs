using System;
using UnityEngine;
using UnityEngine.Networking;

[System.Serializable]
public class HttpRequest
{
    public string data = "";
    public INetworkReciver sender = null;
    public HttpRequestType requestType;

    /// <summary>
    /// Sender is compared by reference, so identical payloads from different receivers stay
    /// distinct.
    /// </summary>
    public override bool Equals(System.Object obj)
    {
        // If parameter is null return false.
        if (obj == null)
        {
            return false;
        }

        // If parameter cannot be cast to HttpRequest return false.
        HttpRequest p = obj as HttpRequest;
        if (p == null)
        {
            return false;
        }

        // Return true if the fields match:
        if ((sender == p.sender) && (requestType == p.requestType) && data == p.data)
        {
            return true;
        }
        return false;
    }

    public override int GetHashCode()
    {
        // Equal requests share all three fields, so their summed hashes match; null fields add
        // zero.
        return (data == null ? 0 : data.GetHashCode()) + (sender == null ? 0 : sender.GetHashCode()) + requestType.GetHashCode();
    }
}

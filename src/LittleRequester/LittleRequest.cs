/*
 * Request input: address is the URL, data the POST body, and sender the receiver of the response.
 */
using UnityEngine;

namespace LittleRequester
{
    public class LittleRequest
    {
        public string address;
        public string data;
        public ILittleReceiver sender;
    }
}

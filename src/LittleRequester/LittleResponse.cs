/*
 * Outcome of a LittleRequester call; data is set only for successful HTTP replies and sprite only
 * for successful downloads.
 */
using UnityEngine;

namespace LittleRequester
{
    public class LittleResponse
    {
        public string address;
        public string data;
        public Sprite sprite;
        public bool result;
        public LittleRequestType requestType;
    }
}

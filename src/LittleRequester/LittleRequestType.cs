/*
 * Tags a LittleResponse: HttpRequest for POST replies, SpriteDownloadRequest for texture
 * downloads.
 */
using UnityEngine;

namespace LittleRequester
{
    public enum LittleRequestType
    {
        HttpRequest,
        SpriteDownloadRequest
    }
}

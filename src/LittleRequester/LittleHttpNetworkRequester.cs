/*
 * Runs HTTP POST requests and texture downloads as coroutines and hands each outcome to the
 * request's sender. SendRequest builds a JSON POST, waits for it, converts it into a
 * LittleResponse, disposes it and notifies the sender. DownloadSprite does the same for a texture
 * GET, wrapping the texture in a Sprite. The result flag carries success, and data or sprite is
 * filled only on success.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.Networking;

namespace LittleRequester
{
    public class LittleHttpNetworkRequester : Singleton<LittleHttpNetworkRequester>
    {
        public void SendRequest(LittleRequest request)
        {
            // The coroutine runs on this component, so the receiver is called only if it runs to
            // completion; if the component is disabled or destroyed first, no response arrives.
            StartCoroutine(SendRequestEnumerator(request));
        }

        private IEnumerator SendRequestEnumerator(LittleRequest request)
        {
            UnityWebRequest webRequest = CreateWebRequest(request.address, request.data);

            yield return webRequest.SendWebRequest();

            // The response is built before Dispose because it reads downloadHandler.text, which is
            // not available once the request is disposed.
            LittleResponse response = CreateResponseFromWebRequest(webRequest);
            webRequest.Dispose();
            SendReceivedMessage(request.sender, response);
        }

        protected LittleResponse CreateResponseFromWebRequest(UnityWebRequest webRequest)
        {
            LittleResponse response = new LittleResponse();
            response.address = webRequest.url;
            response.requestType = LittleRequestType.HttpRequest;

            // An HTTP status error or a network failure yields result = false and leaves data
            // null.
            if (webRequest.isHttpError || webRequest.isNetworkError)
            {
                response.result = false;
            }
            else
            {
                response.result = true;
                response.data = webRequest.downloadHandler.text;
            }

            return response;
        }

        protected void SendReceivedMessage(ILittleReceiver receiver, LittleResponse response)
        {
            if (receiver != null)
            {
                receiver.OnMessageReceived(response);
            }
        }

        private UnityWebRequest CreateWebRequest(string url, string data = "")
        {
            UnityWebRequest webRequest = new UnityWebRequest(url, "POST");
            webRequest.uploadHandler = new UploadHandlerRaw(CreateBodyData(data));
            webRequest.downloadHandler = new DownloadHandlerBuffer();
            webRequest.SetRequestHeader("Content-Type", "application/json");
            // Timeout is in seconds; a request that takes longer than 5 is aborted and reported as
            // failed by the error check in CreateResponseFromWebRequest.
            webRequest.timeout = 5;

            return webRequest;
        }

        private byte[] CreateBodyData(string data)
        {
            byte[] result;
            // Null or empty data sends a one-byte body holding a zero; otherwise the text is UTF-8
            // encoded, so "{}" becomes two bytes.
            if (data == null || data == "")
                result = new byte[1];
            else
                result = Encoding.UTF8.GetBytes(data);

            return result;
        }

        public void DownloadSprite(LittleRequest request)
        {
            StartCoroutine(DownloadSpriteEnumerator(request));
        }

        protected IEnumerator DownloadSpriteEnumerator(LittleRequest request)
        {
            Texture2D resultTexture = null;

            // Unlike CreateWebRequest, this GET sets no timeout.
            UnityWebRequest www = UnityWebRequestTexture.GetTexture(request.address);
            yield return www.SendWebRequest();

            // On failure the error is logged and resultTexture stays null, which
            // CreateSpriteDownloadResponse turns into result = false.
            if (!www.isNetworkError && !www.isHttpError)
            {
                resultTexture = DownloadHandlerTexture.GetContent(www);
            } 
            else
            {
                Debug.Log(www.error);
            }

            www.Dispose();
            LittleResponse response = CreateSpriteDownloadResponse(request, resultTexture);
            SendReceivedMessage(request.sender, response);
        }

        protected LittleResponse CreateSpriteDownloadResponse(LittleRequest request, Texture2D resultTexture)
        {
            LittleResponse response = new LittleResponse();
            response.address = request.address;
            response.requestType = LittleRequestType.SpriteDownloadRequest;

            if (resultTexture != null)
            {
                response.result = true;
                // The sprite covers the whole texture with a centered pivot; a 256×128 texture
                // gives Rect(0, 0, 256, 128) and pivot (0.5, 0.5).
                response.sprite = Sprite.Create(resultTexture,
                    new Rect(0, 0, 
                        resultTexture.width,
                        resultTexture.height),
                    new Vector2(0.5f,
                        0.5f)
                    );
            } 
            else
            {
                response.result = false;
            }

            return response;
        }

    }
}

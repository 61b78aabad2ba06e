// Stand-in for the Unity engine's networking (UnityWebRequest and its handlers): requests are handed on to
// System.Net.Http and run in the background, images are decoded by the StbImageSharp package.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using StbImageSharp;

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = Timeout.InfiniteTimeSpan };

        readonly string method;
        readonly Dictionary<string, string> headers = new Dictionary<string, string>();
        Task sending;

        public string url { get; private set; }
        public UploadHandler uploadHandler;
        public DownloadHandler downloadHandler;
        /// <summary>Seconds; 0 waits for ever.</summary>
        public int timeout;
        public bool isHttpError { get; private set; }
        public bool isNetworkError { get; private set; }
        public string error { get; private set; }

        public UnityWebRequest(string url, string method)
        {
            this.url = url;
            this.method = method;
        }

        public void SetRequestHeader(string name, string value)
        {
            headers[name] = value;
        }

        /// <summary>Lets go of the handlers and the data they hold.</summary>
        public void Dispose()
        {
            uploadHandler = null;
            downloadHandler = null;
        }

        /// <summary>Done when the answer is in, or the request failed.</summary>
        public AsyncOperation SendWebRequest()
        {
            // Unity throws if a request is sent a second time, but here each call starts a new
            // send and the operation follows only the latest.
            sending = Send();
            return new AsyncOperation { done = () => sending.IsCompleted };
        }

        async Task Send()
        {
            using CancellationTokenSource cancel = new CancellationTokenSource();
            if (timeout > 0)
            {
                cancel.CancelAfter(TimeSpan.FromSeconds(timeout));
            }
            try
            {
                HttpRequestMessage message = new HttpRequestMessage(new HttpMethod(method), url);
                if (uploadHandler != null)
                {
                    message.Content = new ByteArrayContent(uploadHandler.data);
                }
                foreach (KeyValuePair<string, string> header in headers)
                {
                    if (!message.Headers.TryAddWithoutValidation(header.Key, header.Value))
                    {
                        message.Content?.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }
                HttpResponseMessage response = await client.SendAsync(message, cancel.Token);
                if (downloadHandler != null)
                {
                    downloadHandler.data = await response.Content.ReadAsByteArrayAsync(cancel.Token);
                }
                isHttpError = (int)response.StatusCode >= 400;
                error = isHttpError ? "HTTP/1.1 " + (int)response.StatusCode + " " + response.ReasonPhrase : null;
            }
            catch (Exception exception)
            {
                // No connection, a timeout or an address that is not one.
                isNetworkError = true;
                error = exception is OperationCanceledException ? "Request timeout" : exception.Message;
            }
        }
    }

    public class UploadHandler
    {
        public byte[] data { get; protected set; }
    }

    public class UploadHandlerRaw : UploadHandler
    {
        public UploadHandlerRaw(byte[] data)
        {
            this.data = data;
        }
    }

    public class DownloadHandler
    {
        public byte[] data { get; internal set; }

        public string text { get { return data == null ? null : System.Text.Encoding.UTF8.GetString(data); } }
    }

    public class DownloadHandlerBuffer : DownloadHandler
    {
    }

    public class DownloadHandlerTexture : DownloadHandler
    {
        /// <summary>The downloaded image as a texture of its size, or null where there is no image.</summary>
        public static Texture2D GetContent(UnityWebRequest request)
        {
            byte[] data = request.downloadHandler.data;
            if (data == null || data.Length == 0)
            {
                return null;
            }
            // In Unity the texture also holds the decoded pixels, but here it keeps only the width
            // and height.
            ImageResult image = ImageResult.FromMemory(data);
            return new Texture2D(image.Width, image.Height);
        }
    }

    public static class UnityWebRequestTexture
    {
        public static UnityWebRequest GetTexture(string uri)
        {
            return new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerTexture() };
        }
    }
}

/*
 * Runs LittleHttpNetworkRequester against a real HttpListener on a free loopback port, opened per
 * test and closed in Dispose. A background thread serves one request at a time. It stores the last
 * method, content type and body for the tests to read once the answer arrives. Send steps frames
 * until a response arrives or about five seconds pass; a null result means no answer came.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LittleRequester;
using UnityEngine;
using Xunit;

public class NetworkTests : EngineTest, IDisposable
{
    static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAMAAAACCAIAAAASFvFNAAAAEElEQVR4nGP4z8AAQQxwFgBB0gX7h/C5SAAAAABJRU5ErkJggg==");

    class Receiver : ILittleReceiver
    {
        public LittleResponse response;

        public void OnMessageReceived(LittleResponse response) { this.response = response; }
    }

    /// <summary>
    /// Serves only as a sender identity in the equality test, and its callback does nothing.
    /// </summary>
    class Reciver : INetworkReciver
    {
        public void OnMessageReceived(HttpResponse response) { }
    }

    readonly HttpListener server = new HttpListener();
    readonly string address;
    string receivedBody, receivedMethod, receivedType;
    int requests;

    /// <summary>
    /// A server on this machine: /image.png is a 3x2 PNG, /missing a 404, /broken a 500; anything else
    /// answers what it was sent.
    /// </summary>
    public NetworkTests()
    {
        // HttpListener prefixes must end in a slash, hence the trailing "/".
        address = "http://127.0.0.1:" + FreePort() + "/";
        server.Prefixes.Add(address);
        server.Start();
        new Thread(() =>
        {
            while (server.IsListening)
            {
                HttpListenerContext context;
                // An HttpListenerException from GetContext ends the thread quietly.
                try { context = server.GetContext(); } catch (HttpListenerException) { return; }
                receivedMethod = context.Request.HttpMethod;
                receivedType = context.Request.ContentType;
                receivedBody = new StreamReader(context.Request.InputStream).ReadToEnd();
                string path = context.Request.Url.AbsolutePath;
                context.Response.StatusCode = path == "/missing" ? 404 : path == "/broken" ? 500 : 200;
                byte[] answer = path == "/image.png" ? Png : System.Text.Encoding.UTF8.GetBytes("got " + receivedBody);
                context.Response.OutputStream.Write(answer, 0, answer.Length);
                context.Response.Close();
                // The counter rises only after the answer is sent, so
                // RequestWithoutSenderIsDropped can wait on it.
                Interlocked.Increment(ref requests);
            }
        }) { IsBackground = true }.Start();
    }

    public void Dispose()
    {
        server.Close();
    }

    static int FreePort()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        // Port 0 asks the system for any free port, and stopping the listener lets HttpListener
        // bind it.
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    static LittleResponse Send(string url, string data, bool sprite = false)
    {
        Receiver receiver = new Receiver();
        LittleRequest request = new LittleRequest { address = url, data = data, sender = receiver };
        if (sprite)
            Singleton<LittleHttpNetworkRequester>.instance.DownloadSprite(request);
        else
            Singleton<LittleHttpNetworkRequester>.instance.SendRequest(request);
        // There are at most 500 rounds with 10 ms sleeps, about five seconds. Frames are stepped
        // so the requester can hand the answer to the receiver.
        for (int i = 0; i < 500 && receiver.response == null; i++)
        {
            EngineLoop.Step();
            Thread.Sleep(10);
        }
        return receiver.response;
    }

    [Fact]
    public void SendRequestPostsJsonAndHandsOnTheAnswer()
    {
        LittleResponse response = Send(address + "save", "{\"score\":3}");

        // The requester must POST the data as the body with content type application/json.
        Assert.Equal(("POST", "application/json", "{\"score\":3}"), (receivedMethod, receivedType, receivedBody));
        Assert.True(response.result);
        Assert.Equal("got {\"score\":3}", response.data);
        Assert.Equal(address + "save", response.address);
        Assert.Equal(LittleRequestType.HttpRequest, response.requestType);
        // An empty data string must arrive at the server as a single NUL character.
        Send(address + "save", "");
        Assert.Equal("\0", receivedBody);
    }

    [Theory]
    [InlineData("missing")]
    [InlineData("broken")]
    [InlineData(null)]
    public void SendRequestFailureGivesNoData(string path)
    {
        // null stands for a port nobody listens on, so this case is a connection failure rather
        // than an HTTP error.
        LittleResponse response = Send(path == null ? "http://127.0.0.1:" + FreePort() + "/" : address + path, "{}");

        Assert.False(response.result);
        Assert.Null(response.data);
    }

    [Fact]
    public void RequestWithoutSenderIsDropped()
    {
        Singleton<LittleHttpNetworkRequester>.instance.SendRequest(new LittleRequest { address = address, data = "{}" });
        // Waits on the server's counter, then steps frames. The request must still be sent exactly
        // once, and with no sender its answer must be dropped without error.
        for (int i = 0; i < 500 && requests == 0; i++)
        {
            Thread.Sleep(10);
        }
        Steps(5);

        Assert.Equal(1, requests);
    }

    [Fact]
    public void DownloadSpriteMakesSpriteOfTheImage()
    {
        // Null data with the sprite flag set; the sprite must match the image size with a centred
        // pivot, and a 404 must give no sprite.
        LittleResponse response = Send(address + "image.png", null, true);
        Assert.True(response.result);
        Assert.Equal(LittleRequestType.SpriteDownloadRequest, response.requestType);
        Assert.Equal((3f, 2f), (response.sprite.rect.width, response.sprite.rect.height));
        Assert.Equal((0.5f, 0.5f), (response.sprite.pivot.x, response.sprite.pivot.y));

        LittleResponse missing = Send(address + "missing", null, true);
        Assert.False(missing.result);
        Assert.Null(missing.sprite);
    }

    [Fact]
    public void HttpRequestsAreEqualOnSameSenderTypeAndData()
    {
        Reciver sender = new Reciver();
        HttpRequest request = new HttpRequest { sender = sender, requestType = HttpRequestType.Login, data = "a" };
        HttpRequest same = new HttpRequest { sender = sender, requestType = HttpRequestType.Login, data = "a" };

        // Equality and hash code follow the sender's identity, the type and the data, so another
        // Reciver instance or other data breaks equality.
        Assert.True(request.Equals(same));
        Assert.Equal(request.GetHashCode(), same.GetHashCode());
        Assert.False(request.Equals(new HttpRequest { sender = new Reciver(), requestType = HttpRequestType.Login, data = "a" }));
        Assert.False(request.Equals(new HttpRequest { sender = sender, requestType = HttpRequestType.Login, data = "b" }));
    }
}

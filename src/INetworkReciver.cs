/// <summary>
/// Callback that receives an HttpResponse through OnMessageReceived.
/// </summary>
public interface INetworkReciver
{
    void OnMessageReceived(HttpResponse response);
}

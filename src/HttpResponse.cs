/// <summary>
/// HttpResponse is a plain class with no members, and tests pass it to receivers.
/// </summary>
public class HttpResponse {
}

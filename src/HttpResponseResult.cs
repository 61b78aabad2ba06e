/// <summary>
/// HTTP exchange outcomes; Error = 0 is the default and Ok is 3.
/// </summary>
public enum HttpResponseResult
{
    Error = 0,
    HttpError = 1,
    NetworkError = 2,
    Ok = 3
}

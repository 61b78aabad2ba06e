/// <summary>
/// Login outcomes; USER_NOT_EXISTS = 0 is the default.
/// </summary>
public enum LOGIN_RESPONSE
{
    USER_NOT_EXISTS = 0,
    NETWORK_ERROR = 1,
    HTTP_ERROR = 2,
    SUCCESS = 3
}

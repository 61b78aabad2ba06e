/// <summary>
/// Registration outcomes; NETWORK_ERROR is 0 here but 1 in LOGIN_RESPONSE.
/// </summary>
public enum REGISTER_AND_SET_AVATAR_GENDER_NAME_RESPONSE
{
    NETWORK_ERROR = 0,
    HTTP_ERROR = 1,
    BAD_WORDS = 2,
    NICKNAME_TAKEN = 3,
    SUCCESS = 4
}

/*
 * Callbacks for login, register and username-change results; the last two share one response enum.
 */
using UnityEngine;

public interface IServerResponse
{
    void OnLoginResponse(LOGIN_RESPONSE response);
    void OnRegisterResponse(REGISTER_AND_SET_AVATAR_GENDER_NAME_RESPONSE response);
    void OnUsernameChangeResponse(REGISTER_AND_SET_AVATAR_GENDER_NAME_RESPONSE response);
}

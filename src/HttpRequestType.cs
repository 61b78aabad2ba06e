/// <summary>
/// Request kinds with explicit integers. Error = 0, so default(HttpRequestType) is Error; 1–34
/// follow in sequence, and Test is set apart at 666. Because every value is written out, adding or
/// reordering members leaves existing numbers unchanged. Changing a number changes which member a
/// cast integer maps to.
/// </summary>
public enum HttpRequestType
{
    Error = 0,
    Register = 1,
    Login = 2,
    SaveHillRecord = 3,
    SaveHillsRecords = 4,
    SaveUserPreferences = 5,
    GetHillRecord = 6,
    GetHillRecords = 7,
    GetUserRecords = 8,
    SetFacebookId = 9,
    CreateNewGame = 10,
    GetRoomState = 11,
    SetNewData = 12,
    SetNewUserName = 13,
    CreateNewFriendsGame = 14,
    GetFriendsAllRoomsData = 15,
    ForgetFriendsRoom = 16,
    PushNotificationRegisterDevice = 17,
    GetRankRangeResponse = 18,
    GetRankPointsResponse = 19,
    WipeoutDataForNewSeasonSucess = 20,
    GetRanksRanking = 21,
    GetFriendsRanking = 22,
    GetServerTime = 23,
    GetActiveTournaments = 24,
    RegisterToTournament = 25,
    GetTournamentGame = 26,
    SetTournamentMove = 27,
    GetFacebookGameState = 28,
    SetFacebookNewMove = 29,
    ForgetOnlineTournament = 30,
    GetActionMessages = 31,
    RemoveActionMessage = 32,
    GetFriendsRecordsOnHill = 33,
    SetFacebookFriends = 34,
    Test = 666
};

/// <summary>
/// PlayerSuperPowers is a serializable plain class with no fields to serialize.
/// </summary>
[System.Serializable]
public class PlayerSuperPowers {
}

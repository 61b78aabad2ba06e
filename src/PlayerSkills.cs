/// <summary>
/// PlayerSkills is a serializable plain class that declares no fields to serialize.
/// </summary>
[System.Serializable]
public class PlayerSkills {
}

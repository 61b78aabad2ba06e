/// <summary>
/// GameDataDTO is declared as a plain class with no members at all.
/// </summary>
public class GameDataDTO {
}

/// <summary>
/// BaseSuperPowerData is declared as a plain class with no members.
/// </summary>
public class BaseSuperPowerData {
}

/// <summary>
/// A plain class, AIParameters, declared with no members and no base type.
/// </summary>
public class AIParameters {
}

/// <summary>
/// CourtZone is a plain class with no fields, properties or methods.
/// </summary>
public class CourtZone {
}

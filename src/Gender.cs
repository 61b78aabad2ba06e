/// <summary>
/// Gender values; Male = 0 is the default of an unset field.
/// </summary>
public enum Gender
{
    Male = 0,
    Female = 1
}

/// <summary>
/// Holds two fixed skin ids: 0 for the default, 1 for story mode's first world.
/// </summary>
public static class Constans {
    public const int DEFAULT_SKIN_ID = 0;
    public const int STORY_MODE_WORLD_1_SKIN_ID = 1;
}

/// <summary>
/// Ad enums; neither has a 0 member, so default(AdShowType) and default(AdType) match no name.
/// </summary>
public enum AdShowType
{
    FullScreen = 1
}

public enum AdType
{
    OnGameStart = 1,
    OnLevelFinished = 2,
    SpecialAd = 3
}

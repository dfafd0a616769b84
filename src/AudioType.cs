/// <summary>
/// Four audio categories valued 0 through 3; the default is Effect.
/// </summary>
public enum AudioType
{
    Effect = 0,
    Voice = 1,
    IngameBGM = 2,
    OutgameBGM = 3,
}

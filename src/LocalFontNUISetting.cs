/// <summary>
/// LocalData holds one language's font name, spacing, scale and position values. LocalInfo groups
/// eleven LocalData values, one for each language, plus its own fontName.
/// </summary>
public struct LocalData
{
    public string fontName;
    public float spaceX;
    public float spaceY;
    public float scaleRev;
    public float posX;
    public float posY;
}
public struct LocalInfo
{
    public string fontName;
    public LocalData english;
    public LocalData french;
    public LocalData spanish;
    public LocalData portuguese;
    public LocalData italian;
    public LocalData russian;
    public LocalData japanese;
    public LocalData chinese;
    public LocalData turkish;
    public LocalData german;
    public LocalData korean;
}

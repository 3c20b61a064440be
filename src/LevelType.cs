/// <summary>
/// Kinds of level: Normal has value 0, Cut has value 1.
/// </summary>
public enum LevelType
{
    Normal,
    Cut
}

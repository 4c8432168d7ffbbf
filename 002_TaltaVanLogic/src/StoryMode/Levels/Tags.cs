namespace TaltaVan.Logic.StoryMode.Levels
{
    /// <summary>
    /// Level tags that levels take by name; each value is the class number minus one.
    /// </summary>
    public enum Tags
    {
        Level4 = 3,
        Level39 = 38,
        Level40 = 39
    }
}

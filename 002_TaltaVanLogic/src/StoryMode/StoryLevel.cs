namespace TaltaVan.Logic.StoryMode
{
    /// <summary>
    /// Base of the story levels: a Level that shows the level banner when it opens.
    /// </summary>
    public class StoryLevel : Level
    {
        /// <summary>
        /// Adds the banner with the level number and the stored best, read from LevelTag and the
        /// settings at the time of the call.
        /// </summary>
        protected void AddLevelLabel()
        {
            AddChild(new LevelStartMessage(this), 2);
        }
    }
}

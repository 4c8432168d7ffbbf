namespace TaltaVan.Logic
{
    /// <summary>
    /// Counts of the current run of a story level: seconds played, deaths and lines drawn. Stars
    /// come from the lines drawn, measured against the level's ascending thresholds.
    /// </summary>
    public class SMLevelStatistics
    {
        public int currentTime;
        public int currentDeathes;
        /// <summary>
        /// Lines drawn in this run; the name matches the stored best it is compared with.
        /// </summary>
        public int MinTouches;
        private int[] starLimits;

        /// <summary>
        /// With { 2, 4, 9 }: at most 2 lines give 3 stars, at most 4 give 2, at most 9 give 1,
        /// more give none. The second array is not used.
        /// </summary>
        public SMLevelStatistics(int[] stars, int[] other = null)
        {
            starLimits = stars;
        }

        public int Stars
        {
            get
            {
                for (int i = 0; i < starLimits.Length; i++)
                {
                    if (MinTouches <= starLimits[i])
                        return starLimits.Length - i;
                }
                return 0;
            }
        }
    }
}

/*
 * Shows a level's current time, deaths and hits beside the stored best results, on two semi-opaque
 * panels. The constructor builds every sprite and label hidden, 300 units above where they appear.
 * Show slides them all down in 0.2 s and starts a once-per-second refresh of the time label. Hide
 * slides them back up over 1 s and stops the refresh. Labels are chained, each positioned from an
 * earlier one, so moving one shifts those after it. Current values that beat a stored record are
 * tinted.
 */
using System;
using System.Linq;
using CocosSharp;

namespace TaltaVan.Logic.Menu
{
    public class LevelInfoVisual : CCNode
    {
        /// <summary>
        /// Level whose Statistics are read once in the constructor and again on every Update tick.
        /// </summary>
        private Level level;
        private CCLabelTtf DeathesString;
        private CCLabelTtf TimeRecord;
        private CCLabelTtf TimeString;
        private CCSprite recordtable;
        private CCSprite leveltable;
        private CCLabelTtf LevelNumber;
        private CCLabelTtf LevelName;

        private CCLabelTtf HitsRecord;
        private CCLabelTtf HitsString;
        private CCLabelTtf DeathsRecord;

        public LevelInfoVisual(Level level)
        {

            // Starts invisible; Show makes it visible, while Hide only slides the nodes away and
            // leaves Visible unchanged.
            Visible = false;
            this.level = level;
            #region setting graphics

            recordtable = new CCSprite("RecordShower.png");

            recordtable.AnchorPoint = CCPoint.AnchorMiddle;
            // A y of 739 is 300 above where Show leaves the panel, at 439.
            recordtable.Position = new CCPoint(500, 520 + 219);
            // Opacity 150 out of 255 lets the scene behind show through.
            recordtable.Opacity = 150;
            AddChild(recordtable);
            leveltable = new CCSprite("LevelShower.png");
            leveltable.AnchorPoint = CCPoint.AnchorMiddle;
            leveltable.Position = new CCPoint(500 + 258, 520 + 219);
            leveltable.Opacity = 150;
            AddChild(leveltable);
            #endregion

            #region preparing strings for recordtable
            string cur = "";
            // Builds m:ss text. For an integer value of 125, 125/60 gives 2 and 125%60 gives 5;
            // since 5 is under 10 a zero is padded, giving 2:05.
            cur += level.Statistics.currentTime / 60 + ":";
            if (level.Statistics.currentTime % 60 < 10)
                cur += "0";
            cur += level.Statistics.currentTime % 60;
            TimeString = new CCLabelTtf(cur, "Font50", 50) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(410, 670) + new CCPoint(0, 70), Color = new CCColor3B(73, 73, 74), Scale = 0.8f };
            // Starts with the current time and is replaced by the stored best only when a stored
            // result exists.
            TimeRecord = new CCLabelTtf(cur, "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(410, 670) + new CCPoint(0, 40), Color = new CCColor3B(73, 73, 74), Scale = 0.7f };
            DeathesString = new CCLabelTtf(String.Format("Deaths: {0}", level.Statistics.currentDeathes), "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = TimeString.Position + new CCPoint(100, 10), Color = new CCColor3B(73, 73, 74), Scale = 0.7f };
            // The Minimum labels show current values until the stored-results block overwrites
            // them; without a stored entry they repeat the current counts.
            DeathsRecord = new CCLabelTtf(String.Format("Minimum: {0}", level.Statistics.currentDeathes), "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = DeathesString.Position + new CCPoint(0, -20), Color = new CCColor3B(73, 73, 74), Scale = 0.5f };
            HitsString = new CCLabelTtf(String.Format("Hits: {0}", level.Statistics.MinTouches), "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = DeathesString.Position + new CCPoint(100, 0), Color = new CCColor3B(73, 73, 74), Scale = 0.7f };
            HitsRecord = new CCLabelTtf(String.Format("Minimum: {0}", level.Statistics.MinTouches), "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = HitsString.Position + new CCPoint(0, -20), Color = new CCColor3B(73, 73, 74), Scale = 0.5f };



            #endregion
            #region preparing strings for leveltable

            // The number comes from the static Level.numberoflevel, not from the level passed in.
            LevelNumber = new CCLabelTtf(Level.numberoflevel.ToString(), "Font50", 50) { AnchorPoint = CCPoint.AnchorMiddle, Position = HitsString.Position + new CCPoint(150, -10), Color = new CCColor3B(73, 73, 74), Scale = 0.8f };
            LevelName = new CCLabelTtf("LEVEL", "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = LevelNumber.Position + new CCPoint(0, -30), Color = new CCColor3B(73, 73, 74), Scale = 0.7f };
            #endregion
            #region overview stats from store
            // Stored results are keyed by LevelTag. With no entry the labels keep the current
            // values and nothing is highlighted. The cast below throws if the stored entry is not
            // a StoryModeLevelResults.
            if (GlobalGameSettings.currentSettings.LevelResults.ContainsKey(level.LevelTag))
            {
                StoryModeLevelResults leveldata = (StoryModeLevelResults)GlobalGameSettings.currentSettings.LevelResults[level.LevelTag];

                // Strictly less than: equalling the record does not highlight.
                if (level.Statistics.currentTime < leveldata.MinTime)
                    TimeString.Color = new CCColor3B(91, 200, 216);
                cur = "";
                // Same m:ss formatting as above, applied to the stored best time.
                cur += leveldata.MinTime / 60 + ":";
                if (leveldata.MinTime % 60 < 10)
                    cur += "0";
                cur += leveldata.MinTime % 60;
                TimeRecord.Text = "Best: " + cur;


                if (level.Statistics.currentDeathes < leveldata.MinDeathes)
                    DeathesString.Color = new CCColor3B(91, 200, 216);
                DeathsRecord.Text = "Minimum: " + leveldata.MinDeathes;


                if (level.Statistics.MinTouches < leveldata.MinTouches)
                    HitsString.Color = new CCColor3B(91, 200, 216);
                HitsRecord.Text = "Minimum: " + leveldata.MinTouches;

            }
            #endregion
            #region adding children
            // Added after the two panels, so at equal z-order these labels draw on top of them.
            AddChild(TimeString);
            AddChild(TimeRecord);
            AddChild(DeathesString);
            AddChild(HitsString);
            AddChild(HitsRecord);
            AddChild(DeathsRecord);
            AddChild(LevelNumber);
            AddChild(LevelName);
            #endregion
        }

        public void Show()
        {
            Visible = true;
            #region running actions on children
            // All ten nodes move by the same offset, so the chained layout stays intact; Hide
            // reverses it.
            recordtable.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            leveltable.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            TimeString.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            TimeRecord.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            DeathesString.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            HitsString.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            HitsRecord.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            DeathsRecord.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            LevelNumber.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            LevelName.RunAction(new CCMoveBy(0.2f, new CCPoint(0, -300)));
            // Refreshes TimeString once per second while shown; Hide's UnscheduleAll stops it.
            Schedule(Update, 1.0f);
            #endregion
        }
        /// <summary>
        /// Rebuilds only the time text with the same m:ss formatting; the deaths and hits labels
        /// keep their values from construction.
        /// </summary>
        private void Update(float dt)
        {
            string cur = "";
            cur += level.Statistics.currentTime / 60 + ":";
            if (level.Statistics.currentTime % 60 < 10)
                cur += "0";
            cur += level.Statistics.currentTime % 60;
            TimeString.Text = cur;
        }
        public void Hide()
        {
            #region running actions on children
            // Moves back up over 1 s, slower than the 0.2 s slide in Show.
            recordtable.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            leveltable.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            TimeString.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            TimeRecord.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            DeathesString.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            HitsString.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            HitsRecord.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            DeathsRecord.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            LevelNumber.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            LevelName.RunAction(new CCMoveBy(1, new CCPoint(0, 300)));
            #endregion
            // Stops every schedule on this node, not only Update.
            UnscheduleAll();
        }

    }
}

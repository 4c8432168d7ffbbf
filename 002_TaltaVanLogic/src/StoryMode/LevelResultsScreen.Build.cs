/*
 * Builds the results screen shown when a story level is finished, reading the run's time, deaths,
 * lines drawn and stars from the level's Statistics. Every label is first filled with this run's
 * values. If the settings hold a stored result under the level's LevelTag, the record labels are
 * then rewritten with those bests, and each value that beats its best is tinted. The nodes are
 * added in draw order with the three-button menu on top. SaveData runs only after the comparison,
 * so the bests read are the ones stored before this run.
 */
using System;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode
{
    internal partial class LevelResultsScreen
    {
        /// <summary>
        /// Shows this run's stars, time, deaths and lines beside the bests stored before it, then
        /// saves the run. NewRecord shows when any of the three is below its stored best.
        /// </summary>
        public LevelResultsScreen(Level level, SaveZone saveZone)
            : base()
        {
            this.level = level;
            zone = saveZone;
            Color = CCColor3B.Black;
            Opacity = 150;
            var white = new CCColor3B(225, 225, 225);
            // Tint for a value that beats its stored best; values that do not beat it stay white.
            var record = new CCColor3B(91, 200, 216);

            LevelComString = new CCSprite("WordLevel.png") { Position = new CCPoint(330, 410) };
            // The number comes from the static Level.numberoflevel, not from the level argument.
            // The label is rendered at size 250 and scaled by 0.2, so it shows at about size 50.
            LargeFont = new CCLabelTtf(Level.numberoflevel.ToString(), "FontLarge", 250) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(480, 405), Scale = 0.2f };

            // Earned stars use the done-level sprite, the missing ones the undone-level sprite.
            int stars = level.Statistics.Stars;
            // True from one star up; with Stars at 0 all three sprites below are undone ones.
            anystars = stars > 0;
            // With 2 stars, star1 and star2 use the done sprite and star3 the undone one; the
            // middle star sits 10 points above the outer two.
            star1 = new CCSprite(stars >= 1 ? "DoneLevel.png" : "UndoneLevel.png") { Position = new CCPoint(300, 320) };
            star2 = new CCSprite(stars >= 2 ? "DoneLevel.png" : "UndoneLevel.png") { Position = new CCPoint(400, 330) };
            star3 = new CCSprite(stars >= 3 ? "DoneLevel.png" : "UndoneLevel.png") { Position = new CCPoint(500, 320) };

            // Without a stored result the record labels show this run's own values.
            string cur = TimeText(level.Statistics.currentTime);
            // Time and its record label start with the same text: a 125-second run shows "2:05" in
            // both until a stored best replaces the lower one.
            TimeString = new CCLabelTtf(cur, "Font50", 50) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(250, 220), Color = white, Scale = 0.8f };
            TimeRecord = new CCLabelTtf(cur, "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(250, 185), Color = white, Scale = 0.7f };
            DeathesString = new CCLabelTtf(String.Format("Deaths: {0}", level.Statistics.currentDeathes), "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(400, 220), Color = white, Scale = 0.7f };
            DeathsRecord = new CCLabelTtf(String.Format("Minimum: {0}", level.Statistics.currentDeathes), "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(400, 190), Color = white, Scale = 0.5f };
            HitsString = new CCLabelTtf(String.Format("Hits: {0}", level.Statistics.MinTouches), "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(550, 220), Color = white, Scale = 0.7f };
            HitsRecord = new CCLabelTtf(String.Format("Minimum: {0}", level.Statistics.MinTouches), "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(550, 190), Color = white, Scale = 0.5f };
            // Hidden until the comparison below finds a beaten best.
            NewRecord = new CCLabelTtf("New record!", "Font", 22) { AnchorPoint = CCPoint.AnchorMiddle, Position = new CCPoint(400, 260), Color = new CCColor3B(243, 88, 34), Visible = false };

            // Only a strictly lower value counts as a record, as in LevelInfoVisual; a first clear
            // has nothing to beat.
            if (GlobalGameSettings.currentSettings.LevelResults.ContainsKey(level.LevelTag))
            {
                StoryModeLevelResults best = GlobalGameSettings.currentSettings.LevelResults[level.LevelTag];
                // Each test is strict and independent: a run of 95 s against a best of 100 s sets
                // time, while a run of 100 s does not. A run may beat one best and miss the
                // others.
                bool time = level.Statistics.currentTime < best.MinTime;
                bool deaths = level.Statistics.currentDeathes < best.MinDeathes;
                bool lines = level.Statistics.MinTouches < best.MinTouches;
                if (time)
                    TimeString.Color = record;
                // The record labels show the stored best whether or not it was beaten: a best of
                // 100 and a run of 95 give a tinted "1:35" above "Best: 1:40".
                TimeRecord.Text = "Best: " + TimeText(best.MinTime);
                if (deaths)
                    DeathesString.Color = record;
                DeathsRecord.Text = "Minimum: " + best.MinDeathes;
                if (lines)
                    HitsString.Color = record;
                HitsRecord.Text = "Minimum: " + best.MinTouches;
                NewRecord.Visible = time || deaths || lines;
            }

            // Only ToMenu has a separate pressed sprite; Retry and Next pass the same image twice,
            // so they look the same when pressed.
            ToMenu = new CCMenuItemImage(new CCSprite("MenuButton.png"), new CCSprite("MenuButtonP.png"), ToMainPage_OnButtonTap) { Position = new CCPoint(-150, -160) };
            Retry = new CCMenuItemImage(new CCSprite("ReplayButton.png"), new CCSprite("ReplayButton.png"), Replay_OnButtonTap) { Position = new CCPoint(0, -160) };
            Next = new CCMenuItemImage(new CCSprite("MenuButtonPlay.png"), new CCSprite("MenuButtonPlay.png"), Next_OnButtonTap) { Position = new CCPoint(150, -160) };
            // The menu is centred on the screen, so the buttons sit at (250, 80), (400, 80) and (550, 80).
            CCMenu menu = new CCMenu();
            menu.AddChild(ToMenu);
            menu.AddChild(Retry);
            menu.AddChild(Next);

            AddChild(LevelComString);
            AddChild(LargeFont);
            AddChild(star1);
            AddChild(star2);
            AddChild(star3);
            AddChild(TimeString);
            AddChild(TimeRecord);
            AddChild(DeathesString);
            AddChild(DeathsRecord);
            AddChild(HitsString);
            AddChild(HitsRecord);
            AddChild(NewRecord);
            // The menu goes at z-order 1, above the sprites and labels added before it without an
            // order.
            AddChild(menu, 1);

            SaveData();
            Audio.LevelResults.Play(false);
        }

        /// <summary>
        /// Seconds as m:ss, so 125 becomes "2:05".
        /// </summary>
        private static string TimeText(int seconds)
        {
            string cur = "";
            // Minutes come from whole division and are neither padded nor capped: 3600 gives
            // "60:00" and 59 gives "0:59".
            cur += seconds / 60 + ":";
            // Seconds under 10 get a leading zero, so 605 becomes "10:05" rather than "10:5".
            if (seconds % 60 < 10)
                cur += "0";
            cur += seconds % 60;
            return cur;
        }
    }
}

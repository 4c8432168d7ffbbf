/*
 * The results layer shown after a story-mode level, with buttons to leave through the save zone,
 * replay, or go on. Scene wraps a new layer in a scene and stops the laser buzz. SaveData merges
 * this run's level statistics into the stored results for the level's tag and writes the settings
 * out. On exit, Clear detaches the labels and menu items and drops the references.
 */
using System;
using CocosDenshion;
using CocosSharp;
using TaltaVan.Logic.LevelObjects;

namespace TaltaVan.Logic.StoryMode
{
    internal partial class LevelResultsScreen : CCLayerColor
    {
        private SaveZone zone;
        private CCSprite star1;
        private CCSprite star2;
        private CCSprite star3;
        private Level level;
        private bool anystars;

        private CCMenuItemImage ToMenu;
        private CCMenuItemImage Retry;
        private CCMenuItemImage Next;
        private CCSprite LevelComString;
        private CCLabelTtf TimeString;
        private CCLabelTtf TimeRecord;
        private CCLabelTtf DeathsRecord;
        private CCLabelTtf DeathesString;
        private CCLabelTtf HitsString;
        private CCLabelTtf HitsRecord;
        private CCLabelTtf NewRecord;
        private CCLabelTtf LargeFont;
        private CCSprite LevelComString2;

        public override void OnExit()
        {
            Clear();
            base.OnExit();
        }

        private void SaveData()
        {
            // A first result for a tag is stored as it is, with the run's deaths as both the
            // minimum and the total.
            if (!GlobalGameSettings.currentSettings.LevelResults.ContainsKey(level.LevelTag))
            {
                var d = new StoryModeLevelResults
                            {
                                Stars = level.Statistics.Stars,
                                MinTime = level.Statistics.currentTime,
                                TotalDeathes = level.Statistics.currentDeathes,
                                MinDeathes = level.Statistics.currentDeathes,
                                MinTouches = level.Statistics.MinTouches
                            };

                GlobalGameSettings.currentSettings.LevelResults.Add(level.LevelTag, d);
            }
            else
            {
                // Later runs keep the best values and add up deaths. Stored Stars 2, MinTime 40
                // and TotalDeathes 5, with a run of 1 star, time 35 and 3 deaths, end as Stars 2,
                // MinTime 35 and TotalDeathes 8.
                var d = GlobalGameSettings.currentSettings.LevelResults[level.LevelTag];
                if (level.Statistics.Stars > d.Stars)
                {
                    d.Stars = level.Statistics.Stars;
                }
                if (level.Statistics.currentTime < d.MinTime)
                {
                    d.MinTime = level.Statistics.currentTime;
                }
                if (level.Statistics.currentDeathes < d.MinDeathes)
                {
                    d.MinDeathes = level.Statistics.currentDeathes;
                }
                if (level.Statistics.MinTouches < d.MinTouches)
                {
                    d.MinTouches = level.Statistics.MinTouches;
                }
                d.TotalDeathes += level.Statistics.currentDeathes;
            }
            // The whole settings object is written after every merge.
            GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
        }

        private void ToMainPage_OnButtonTap(object obj)
        {
           Audio.ButtonPress.Play(false);
            zone.Quit(Window);
        }

        public static CCScene Scene(Level level, SaveZone saveZone, CCWindow mainWindow)
        {
            var scene = new CCScene(mainWindow);
            var layer = new LevelResultsScreen(level, saveZone);
            scene.AddChild(layer);
            // Clearing the flag lets the next laser that is built start the buzz again.
            Audio.lazerplay = false;
            Audio.LazerBzz.Stop();
            return scene;
        }

        private void Clear()
        {
            // LevelComString and LevelComString2 are only set to null below, not removed from
            // their parent.
            ToMenu.RemoveFromParent(true);
            Retry.RemoveFromParent(true);
            Next.RemoveFromParent(true);
            TimeString.RemoveFromParent(true);
            TimeRecord.RemoveFromParent(true);
            DeathsRecord.RemoveFromParent(true);
            DeathesString.RemoveFromParent(true);
            HitsString.RemoveFromParent(true);
            HitsRecord.RemoveFromParent(true);
            NewRecord.RemoveFromParent(true);
            LargeFont.RemoveFromParent(true);
            ToMenu = null;
            Retry = null;
            Next = null;
            LevelComString = null;
            TimeString = null;
            TimeRecord = null;
            DeathsRecord = null;
            DeathesString = null;
            HitsString = null;
            HitsRecord = null;
            NewRecord = null;
            LargeFont = null;
            LevelComString2 = null;
            
        }

        void CleanAllChildrens(CCNode toClean)
        {
            if (toClean.Children != null)
            {
                // Walks backward so removing a child never shifts the index of one still to visit;
                // each child's own children are cleared first, depth first.
                for (int i = toClean.Children.Count - 1; i >= 0; i--)
                {
                    var child = toClean.Children[i];

                    CleanAllChildrens(child);
                    child.RemoveFromParent(true);
                    child = null;
                }

            }


        }

        private void Replay_OnButtonTap(object obj)
        {
            GC.Collect();
            Audio.ButtonPress.Play(false);
            // The level is rebuilt from its tag rather than reused.
            Window.DefaultDirector.ReplaceScene(LevelSelector.getLevelById(level.LevelTag, Window));
        }

        private void Next_OnButtonTap(object obj)
        {
            // Music volume is restored, scaled by GameLayer.Mute, before the next level starts.
            Audio.ChangeVolumeOfMusic(1F * GameLayer.Mute);
            // All children are removed before the save zone moves on.
            RemoveAllChildren(true);
            GC.Collect();
            zone.GoToNextLevel(Window);
            
            
        }
    }
}

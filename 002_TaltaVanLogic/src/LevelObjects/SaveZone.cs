/*
 * A circular exit zone drawn as two sprites spinning in opposite directions, plus the progression
 * logic run when a level is finished. The constructor picks the skin for the selected zone,
 * ActivationAnimationRun speeds up the spin, and ShowResultScreen puts a LevelResultsScreen over
 * the level. GoToNextLevel and Quit both clean the level first. Both then read and change the
 * shared ZoneDirector and GlobalGameSettings: they unlock the next level or zone, save settings,
 * switch audio and sprite sheets, and replace the scene.
 */
using System;
using System.Linq;
using CocosDenshion;
using CocosSharp;
using Microsoft.Xna.Framework;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.Effects;

namespace TaltaVan.Logic.LevelObjects
{
    public class SaveZone : CCNode
    {
        public bool Active { get; set; }
        CCNode Skin;
        public int Radius;
        public int NextLevel;
        int curLevel;
        Level lvl;
        public Lightning lig1;
        public Lightning lig2;
        CCSprite frame;
        CCSprite frame1;
        CCSprite frame3;
        CCSprite frame4;
        CCSprite briksprite1;
        CCSprite briksprite2;
        CCSprite briksprite3;
        CCNode brik1;
        CCNode brik2;
        CCNode brik3;
        public SaveZone(bool active, int radius, int NextLevelTag, Level level)
        {
            Radius = radius;
            Active = active;
            NextLevel = NextLevelTag;
            lvl = level;
            // The suffix picks one of three skin colours by selected zone: pointer 0 gives 1,
            // pointers 1 and 5 give 2, pointers 2 to 4 give 3. Any other pointer keeps 1, and any
            // exception while reading the settings also falls back to 1.
            string clr = "1";
            try
            {
                switch (GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer)
                {
                    case 0: clr = "1"; break;
                    case 1: clr = "2"; break;
                    case 2: clr = "3"; break;
                    case 3: clr = "3"; break;
                    case 4: clr = "3"; break;
                    case 5: clr = "2"; break;
                }
            }
            catch
            {
                clr = "1";
            }
          
            frame = new CCSprite("SafeZone1-"+clr+".png")
            {
                AnchorPoint = CCPoint.AnchorMiddle,
                Position = new CCPoint(0, 0),
                BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA),

            };

            frame1 = new CCSprite("SafeZone2-" + clr + ".png")
            {
                AnchorPoint = CCPoint.AnchorMiddle,
                Position = new CCPoint(0, 0),
                BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA),

            };

            // Both sprites are scaled from frame's size, so the zone's diameter is 2 * Radius. For
            // example, Radius 50 on a 200-pixel texture gives scale 0.5.
            var width = frame.ContentSize.Width;
            var height = frame.ContentSize.Height;

            frame.ScaleX = Radius*2.0f / width;
            frame.ScaleY = Radius*2.0f / height;
            frame1.ScaleX = Radius * 2.0f / width;
            frame1.ScaleY = Radius * 2.0f / height;

            // The outer ring turns once per 21 seconds backwards and the inner once per 25 seconds
            // forwards, so they counter-rotate.
            frame1.RunAction(new CCRepeatForever(new CCRotateBy(21.0f, -360)));
            frame.RunAction(new CCRepeatForever(new CCRotateBy(25.0f, 360)));
            AddChild(frame1);AddChild(frame);
        }
        /// <summary>
        /// Running actions are stopped first, otherwise the fast rotation would add to the slow
        /// one. Each ring then makes a full turn every half second.
        /// </summary>
        public void ActivationAnimationRun()
        {
            frame1.StopAllActions();
            frame.StopAllActions();
            frame1.RunAction(new CCRepeatForever(new CCRotateBy(0.5f, -360)));
            frame.RunAction(new CCRepeatForever(new CCRotateBy(0.5f, 360)));
        }
        /// <summary>
        /// Chooses the scene after a finished level. It takes one of two paths, depending on
        /// whether the player is in the zone being advanced (CurrentZonePointer) or replaying
        /// another zone.
        /// </summary>
        public void GoToNextLevel(CCWindow window)
        {
            lvl.CleanLevel();
            var zone = GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZone;
            if (GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZonePointer == GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer)
            {
                // This is the position of the finished level within its zone; progress is kept by
                // index in zone.CurrentLevel.
                int indx = zone.ZoneLevels.IndexOf(lvl.LevelTag);
                // At or beyond the frontier level, the game unlocks new content. Below it, a
                // replayed level just moves on to the next one without touching progress.
                if (indx >= zone.CurrentLevel)
                {
                    bool isThereNextLevel = zone.OpenNextLevel();
                    if (isThereNextLevel)
                    {
                        // The Contains check keeps AvalibleLevels free of duplicates when a level
                        // is finished again.
                        if(!GlobalGameSettings.currentSettings.AvalibleLevels.Contains(zone.ZoneLevels[zone.CurrentLevel]))
                        GlobalGameSettings.currentSettings.AvalibleLevels.Add(zone.ZoneLevels[zone.CurrentLevel]);
                        GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
                        window.DefaultDirector.ReplaceScene(LevelSelector.getLevelById(zone.ZoneLevels[zone.CurrentLevel],window));
                        // Return here so no other branch runs after the scene has been replaced.
                        return;
                    }
                    else 
                    {
                        // The zone has no level left, so the code tries to open the next zone.
                        // Laser and story music are stopped in every outcome.
                        bool isThereNextZone = GlobalGameSettings.currentSettings.SharedZoneDirector.OpenNextZone();
                        Audio.lazerplay = false;
                        Audio.LazerBzz.Stop();
                        Audio.storymodeplay = false;
                        Audio.StopStoryMode();
                        if (isThereNextZone)
                        {
                            // CurrentZone is read after OpenNextZone returned true, and its first
                            // level is unlocked.
                            if (!GlobalGameSettings.currentSettings.AvalibleLevels.Contains(GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZone.ZoneLevels[0]))
                                GlobalGameSettings.currentSettings.AvalibleLevels.Add(GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZone.ZoneLevels[0]);
                            Audio.StopStoryMode(); 
                            Audio.OpenNewZoneCloseOlds(GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer + 1);
                            GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
                            var scene = window.DefaultDirector.RunningScene;
                      
                            ZoneDirector director = GlobalGameSettings.currentSettings.SharedZoneDirector;
                            // The assignment inside the argument advances SelectedZonePointer
                            // before the Loader is built. The player therefore lands on the new
                            // zone's page, and the pointer stays matched to CurrentZonePointer.
                            scene.AddChild(new Loader(WhereToGo.ToLevelSelectorNewZone, director.SelectedZonePointer = director.SelectedZonePointer + 1));

                            GC.Collect();
                        }
                        else
                        {
                            // No next zone means the last zone is done. Only the first completion
                            // shows FinalPage; later ones go through a Loader to the main menu,
                            // added at z-order 1 over the running scene.
                            if (!GlobalGameSettings.currentSettings.GameIsPassed)
                            {
                                GlobalGameSettings.currentSettings.GameIsPassed = true;
                                GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
                                window.DefaultDirector.ReplaceScene(Logic.Menu.FinalPage.Scene(window));
                            }
                            else
                            {
                                GlobalGameSettings.currentSettings.GameIsPassed = true;
                                GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
                                window.RunningScene.AddChild(new Loader(WhereToGo.ToMainMenu, 0), 1);
                            }
                        }
                    }
                }
                else
                {
                    // Replaying an earlier level: for example, index 2 with CurrentLevel 4 loads
                    // index 3.
                    indx = indx + 1;
                    window.DefaultDirector.ReplaceScene(LevelSelector.getLevelById(zone.ZoneLevels[indx], window));
                }
            }
            else
            {
                // In an older zone nothing is unlocked; play simply walks through the zone's
                // levels in order.
                int indx = zone.ZoneLevels.IndexOf(lvl.LevelTag);
                // After the last level (index Count-1), play wraps to index 0 of the next zone.
                if (indx < zone.ZoneLevels.Count - 1)
                {
                    indx++;
                }
                else
                {
                    indx = 0;
                    GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer += 1;
                    // All four zone sheets are dropped before the new zone's sheets load, so only
                    // the sprites the next zone needs stay in the frame cache.
                    CCSpriteFrameCache.SharedSpriteFrameCache.RemoveSpriteFrames("images/SpriteSheets/Zone2Sheet.plist");
                    CCSpriteFrameCache.SharedSpriteFrameCache.RemoveSpriteFrames("images/SpriteSheets/Decorations.plist");
                    CCSpriteFrameCache.SharedSpriteFrameCache.RemoveSpriteFrames("images/SpriteSheets/LaserZone.plist");
                    CCSpriteFrameCache.SharedSpriteFrameCache.RemoveSpriteFrames("images/SpriteSheets/Tutorial.plist");
                    GC.Collect();
                    // Pointers 3 and 4 need both the laser and decoration sheets; pointer 5 loads
                    // none here.
                    switch (GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer)
                    {
                        case 0: CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Tutorial.plist"); break;
                        case 1: CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Zone2Sheet.plist", "images/SpriteSheets/Zone2Sheet.xnb"); break;
                        case 2: CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Decorations.plist", "images/SpriteSheets/Decorations.xnb"); break;
                        case 3: CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/LaserZone.plist", "images/SpriteSheets/LaserZone.xnb");
                            CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Decorations.plist", "images/SpriteSheets/Decorations.xnb"); break;
                        case 4: CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/LaserZone.plist", "images/SpriteSheets/LaserZone.xnb");
                            CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Decorations.plist", "images/SpriteSheets/Decorations.xnb"); break;
                        case 5:
                        break;
                    }
                    // zone is read again so that indx 0 refers to the new zone's first level.
                    zone = GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZone;
                    Audio.lazerplay = false;
                    Audio.LazerBzz.Stop();
                    Audio.storymodeplay = false;
                    Audio.StopStoryMode();
                    Audio.StopAll();
                    // Both audio calls take the tag of the level about to start.
                    Audio.OpenNewZoneCloseOlds(zone.ZoneLevels[indx]);
                    Audio.PlayStoryModeByZone(zone.ZoneLevels[indx]);
                }
                // Saved on both paths so the changed SelectedZonePointer persists.
                GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
            
                window.DefaultDirector.ReplaceScene(LevelSelector.getLevelById(zone.ZoneLevels[indx], window));
            }
           
        }
        /// <summary>
        /// Leaves to a menu instead of the next level, while still recording progress if this level
        /// was the zone's frontier. Unlike GoToNextLevel, the frontier is found by comparing
        /// CurrentLevelTag with the level's tag.
        /// </summary>
        public void Quit(CCWindow window)
        {
            lvl.CleanLevel(); 
            var zone = GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZone;
            if (zone.CurrentLevelTag == lvl.LevelTag)
            {
                // Only the zone being advanced can unlock anything. Finishing the frontier level
                // of an older zone changes no progress.
                if (GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZonePointer == GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer)
                {
                    bool isThereNextLevel = zone.OpenNextLevel();
                    if (isThereNextLevel)
                    {
                        if (!GlobalGameSettings.currentSettings.AvalibleLevels.Contains(zone.ZoneLevels[zone.CurrentLevel]))
                            GlobalGameSettings.currentSettings.AvalibleLevels.Add(zone.ZoneLevels[zone.CurrentLevel]);
                        GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
                        window.DefaultDirector.ReplaceScene(new LevelSelector(window));
                    }
                    else
                    {
                        bool isThereNextZone = GlobalGameSettings.currentSettings.SharedZoneDirector.OpenNextZone();
                        Audio.lazerplay = false;
                        Audio.LazerBzz.Stop();
                        Audio.storymodeplay = false;
                        Audio.StopStoryMode();
                        Audio.StopAll(); 
                        if (isThereNextZone)
                        {
                            if (!GlobalGameSettings.currentSettings.AvalibleLevels.Contains(GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZone.ZoneLevels[0]))
                                GlobalGameSettings.currentSettings.AvalibleLevels.Add(GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZone.ZoneLevels[0]);
                            Audio.StopStoryMode();
                            Audio.OpenNewZoneCloseOlds(GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer + 1);

                            GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
                            // The pre-increment moves SelectedZonePointer to the new zone and
                            // opens the selector on that same page.
                            window.DefaultDirector.ReplaceScene(new LevelSelector(window, run: true, page: ++GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer));
                        }
                        else
                        {
                            // As in GoToNextLevel, only the first completion shows FinalPage;
                            // after that the main page is shown directly.
                            if (!GlobalGameSettings.currentSettings.GameIsPassed)
                            {
                                GlobalGameSettings.currentSettings.GameIsPassed = true;
                                GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
                                window.DefaultDirector.ReplaceScene(Logic.Menu.FinalPage.Scene(window));
                            }
                            else
                            {
                                GlobalGameSettings.currentSettings.GameIsPassed = true;
                                GameSettings.WriteSettings(GlobalGameSettings.currentSettings); 
                                window.DefaultDirector.ReplaceScene(new Logic.Menu.MainPage(window));
                            }
                        }
                    }
                }
                else
                {
                    window.DefaultDirector.ReplaceScene(new LevelSelector(window));
                }
            }
            else
            {
                // The level was not the frontier, so no progress changed; settings are still
                // written before returning to the selector.
                GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
                window.DefaultDirector.ReplaceScene(new LevelSelector(window));
            } 
        }
        /// <summary>
        /// Z-order 1 draws the results screen above level children added with the default order.
        /// The zone passes itself to the screen.
        /// </summary>
        public void ShowResultScreen(object obj)
        {
            lvl.AddChild(new LevelResultsScreen(lvl, this),1);
        }
    }
}

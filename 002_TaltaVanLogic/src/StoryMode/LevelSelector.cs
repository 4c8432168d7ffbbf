/*
 * Builds the story-mode level picker and turns a chosen level id into the scene that runs it.
 * LevelSelectorMenu walks every zone's level list from the shared zone director and makes one
 * rotating icon per level, with the level id stored in its Tag. It marks the current level and
 * hands the icons, plus a per-zone count, to a ScrollablePartMenu. Tapping an icon runs Selector,
 * which clears the menu and swaps sprite sheets for the selected zone. It then records the level's
 * running number and calls LevelSelector.getLevelById, which stops the main music, builds the
 * level scene and starts story-mode audio for that zone. The Back key and the Back label both
 * return to the main page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CocosSharp;
using Microsoft.Xna.Framework;

using CocosDenshion;

namespace TaltaVan.Logic.StoryMode
{
    /// <summary>
    /// Scene that only hosts a LevelSelectorMenu and reacts to the Back key; its static
    /// getLevelById is also the path the menu uses to start a level.
    /// </summary>
    public class LevelSelector : CCScene
    {


        /// <summary>
        /// Builds the menu with no opening animation; the other constructor can play the
        /// zone-opening animation on a given page.
        /// </summary>
        public LevelSelector(CCWindow window)
            : base(window)
        {

            AddChild(new LevelSelectorMenu());
            // The listener is registered with this scene as its owner node, so key handling is
            // tied to this scene's lifetime in the node tree.
            CCEventListenerKeyboard listener1 = new CCEventListenerKeyboard();
            listener1.OnKeyPressed = OnKeyPressed;
            AddEventListener(listener1, this);
        }
        /// <summary>
        /// The handler is attached as OnKeyPressed, so the Back key acts on press and not on
        /// release.
        /// </summary>
        void OnKeyPressed(CCEventKeyboard Event)
        {
            // Only the Back key is acted on; any other pressed key falls through and does nothing.
            if (Event.KeyboardState.IsKeyDown(CCKeys.Back))
            {
                // Main sounds are loaded before the main page is built, so it has its audio ready.
                // PushScene keeps this selector on the director's stack underneath the new page.
                Audio.LoadMainSounds();
                Window.DefaultDirector.PushScene(new Menu.MainPage(Window));
            }


        }

        /// <summary>
        /// Same setup as the other constructor, but passes run and page on so the menu can animate
        /// a newly opened zone on that page.
        /// </summary>
        public LevelSelector(CCWindow window, bool run, int page)
            : base(window)
        {
            AddChild(new LevelSelectorMenu(run, page));
            CCEventListenerKeyboard listener1 = new CCEventListenerKeyboard();
            listener1.OnKeyPressed = OnKeyPressed;
            AddEventListener(listener1, this);
        }

        /// <summary>
        /// Maps a level id to its scene; returns null when the id is not in AvalibleLevels or
        /// matches no case. Ids 0 to 49 map one-to-one onto Level1 to Level50 (for example id 4
        /// gives Levels.Level5.Scene). Id 666 gives the time-mode level.
        /// </summary>
        public static CCScene getLevelById(int id,CCWindow window)
        {

            CCScene scene = null;
            // A locked or unknown id skips the whole switch and leaves scene null. The button
            // sound below still plays.
            if (GlobalGameSettings.currentSettings.AvalibleLevels.Contains(id))
            {
                switch (id)
                {
                    // Each story case stops the main background music only if the flag says it is
                    // playing, then clears the flag before building the level, so a second call
                    // does not stop music twice. Id 0 is the only case that calls GameScene
                    // instead of Scene.
                    case 0:
                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level1.GameScene(window);
                        break;
                    case 1:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level2.Scene(window);
                        break;
                    case 2:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level3.Scene(window);
                        break;
                    case 3:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level4.Scene(window);
                        break;
                    case 4:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level5.Scene(window);
                        break;
                    case 5:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level6.Scene(window);
                        break;
                    case 6:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level7.Scene(window);
                        break;
                    case 7:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level8.Scene(window);
                        break;
                    case 8:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level9.Scene(window);
                        break;
                    case 9:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level10.Scene(window);
                        break;
                    case 10:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level11.Scene(window);
                        break;
                    case 11:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level12.Scene(window);
                        break;
                    case 12:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level13.Scene(window);
                        break;
                    case 13:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level14.Scene(window);
                        break;
                    case 14:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level15.Scene(window);
                        break;
                    case 15:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level16.Scene(window);
                        break;
                    case 16:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level17.Scene(window);
                        break;
                    case 17:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level18.Scene(window);
                        break;
                    case 18:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level19.Scene(window);
                        break;
                    case 19:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level20.Scene(window);
                        break;
                    case 20:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level21.Scene(window);
                        break;
                    case 21:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level22.Scene(window);
                        break;
                    case 22:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level23.Scene(window);
                        break;
                    case 23:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level24.Scene(window);
                        break;
                    case 24:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level25.Scene(window);
                        break;
                    case 25:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level26.Scene(window);
                        break;
                    case 26:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level27.Scene(window);
                        break;
                    case 27:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level28.Scene(window);
                        break;
                    case 28:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level29.Scene(window);
                        break;
                    case 29:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level30.Scene(window);
                        break;
                    case 30:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level31.Scene(window);
                        break;
                    case 31:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level32.Scene(window);
                        break;
                    case 32:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level33.Scene(window);
                        break;
                    case 33:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level34.Scene(window);
                        break;
                    case 34:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level35.Scene(window);
                        break;
                    case 35:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level36.Scene(window);
                        break;
                    case 36:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level37.Scene(window);
                        break;
                    case 37:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level38.Scene(window);
                        break;
                    case 38:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level39.Scene(window);
                        break;
                    case 39:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level40.Scene(window);
                        break;
                    case 40:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level41.Scene(window);
                        break;
                    case 41:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level42.Scene(window);
                        break;
                    case 42:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level43.Scene(window);
                        break;
                    case 43:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level44.Scene(window);
                        break;
                    case 44:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level45.Scene(window);
                        break;
                    case 45:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level46.Scene(window);
                        break;
                    case 46:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level47.Scene(window);
                        break;
                    case 47:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level48.Scene(window);
                        break;
                    case 48:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level49.Scene(window);
                        break;
                    case 49:

                        if (Audio.mainMusicPlaying)
                        {
                            Audio.mainMusic.StopBackgroundMusic();
                        }
                        Audio.mainMusicPlaying = false;

                        scene = Levels.Level50.Scene(window);
                        break;


                    // Time mode builds its scene first, then stops the main music without checking
                    // the flag and starts the level music looping. This is the only case here that
                    // starts music itself.
                    case 666:

                       
                        scene = TimeMode.TimeModeLevel.Scene(window);
                        Audio.mainMusic.StopBackgroundMusic();
                        Audio.mainMusicPlaying = false;
                        Audio.levelMusic.Play(true);
                        break;


                }
            }
            // Played for every call, including a locked id that returns null.
            Audio.ButtonPress.Play();


            // Story-mode zone audio and the "Level Started" tracking event apply only to story
            // levels that were actually built. Time mode (666) and a null scene skip this.
            if (id != 666 && scene != null)
            {
                if (!Audio.storymodeplay && !Audio.storymodeplay)
                {
                    // Order matters: the story-mode track is stopped first, then zones are opened
                    // or closed for this id, then the track for the id's zone is started.
                    Audio.StopStoryMode();
                    Audio.OpenNewZoneCloseOlds(id);
                    Audio.PlayStoryModeByZone(id);
                    // Reports the start through the activity's tracker with the category "Level",
                    // the action "Started", the id as the label and a value of 0.
                    MainActivity.tracker.TrackEvent("Level", "Started", id.ToString(), new Java.Lang.Long(0));

                }


            }
            // May be null. The caller passes the result straight to ReplaceScene.
            return scene;



        }
    }

    /// <summary>
    /// Layer that lays out one menu item per story level across zone pages and starts the chosen
    /// level when an available item is tapped.
    /// </summary>
    class LevelSelectorMenu : CCLayerColor
    {

        /// <summary>
        /// Created in the parameterless constructor. The animating constructor and Selector both
        /// rely on it being set by then.
        /// </summary>
        ScrollablePartMenu menu;
        




        /// <summary>
        /// Chains to the parameterless constructor first, so menu is already built and filled
        /// before the optional animation runs on the given page.
        /// </summary>
        public LevelSelectorMenu(bool RunAnimation, int page): this()
        {
            
            if (RunAnimation)
            {
              
                menu.OpenNewZoneAnimationRun(page);
            }
          
           

        }
        /// <summary>
        /// Field initializers run before the constructor body, so these grid sizes are set by the
        /// time they are passed to initWithArray.
        /// </summary>
        int Rows = 4;
        int Cols = 3;
        public LevelSelectorMenu() : base()
        {

            List<CCMenuItemImage> AllItems = new List<CCMenuItemImage>();

            // pageNumber and pageCount only advance while no item has been marked current yet.
            int pageCount = 1;

            int totalLevelCount = 0;
            //Get total level count
            int[] ArrayCount = new int[GlobalGameSettings.currentSettings.SharedZoneDirector.Zones.Count];

            for (int pageNum = 0; pageNum < GlobalGameSettings.currentSettings.SharedZoneDirector.Zones.Count; pageNum++)
            {
                ArrayCount[pageNum] = GlobalGameSettings.currentSettings.SharedZoneDirector.Zones[pageNum].ZoneLevels.Count;
                totalLevelCount += ArrayCount[pageNum];
            }
            int currentPageLevelCount = 0;
            int pageNumber = 0;
            bool HasCurrent = false;
            // Levels are added zone by zone in list order, so AllItems follows the same global
            // order that Selector later uses to count level numbers.
            for (int pageNum = 0; pageNum < ArrayCount.Length; pageNum++)
            {

                foreach (var level in GlobalGameSettings.currentSettings.SharedZoneDirector.Zones[pageNum].ZoneLevels)
                {
                    //Flip page
                    if (currentPageLevelCount >= ArrayCount[pageNumber])
                    {
                        if (!HasCurrent)
                        {
                            pageNumber++;
                            currentPageLevelCount = 0;
                            //Add new page
                            pageCount++;

                        }
                    }
                    currentPageLevelCount++;
                    CCMenuItemImage ToAdd;
                    // Levels with a stored result get the done image, and all others get the
                    // undone image. The same image is used for the normal and selected states, so
                    // a tap gives no visual change.
                    if (GlobalGameSettings.currentSettings.LevelResults.ContainsKey(level))
                    {
                        ToAdd = new CCMenuItemImage(new CCSprite("DoneLevel.png"), new CCSprite("DoneLevel.png"), Selector);
                        // Each item starts at a random angle between 0 and 180 degrees.
                        ToAdd.Rotation = CCRandom.GetRandomInt(0,180);

                    }
                    else
                    {
                        ToAdd = new CCMenuItemImage(new CCSprite("UndoneLevel.png"), new CCSprite("UndoneLevel.png"), Selector);
                        ToAdd.Rotation = CCRandom.GetRandomInt(0, 180);

                    }
                    // Each item keeps turning forever by a random amount between -180 and 180
                    // degrees every 20 seconds. So items spin at different speeds and in different
                    // directions, and an item drawn as 0 stays still.
                    ToAdd.RunAction(new CCRepeatForever(new CCRotateBy(20,CCRandom.GetRandomInt(-180,180))));

                    // Matches only when this zone is the current zone and the level id equals the
                    // id at the current zone's CurrentLevel index. So at most one item per pass is
                    // marked as the current one.
                    if (pageNum == GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZonePointer && level == GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZone.ZoneLevels[GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZone.CurrentLevel])
                    {
                        // The overlay is centred in the item's content, so it rotates along with
                        // the item. The item also pulses between 1.1 and 1.0 scale, one second
                        // each way.
                        CCSprite s =new CCSprite("NowLevel.png");
                        s.BlendFunc = CCBlendFunc.NonPremultiplied;
                        s.Position = ToAdd.ContentSize.Center;
                        ToAdd.AddChild(s);

                        ToAdd.RunAction(new CCRepeatForever(new CCSequence(new CCScaleTo(1, 1.1f), new CCScaleTo(1, 1f))));
                        HasCurrent = true;
                    }
                    // The level id is stored in Tag. Selector reads it back to check availability,
                    // count the level number and pick the scene.
                    ToAdd.Tag = level;
                    AllItems.Add(ToAdd);

                }
            }

            menu = new ScrollablePartMenu();
            // Receives the items in zone order with the per-zone counts, so the scrollable menu
            // can split them into zone pages on a 4-row by 3-column grid.
            menu.initWithArray(AllItems, ArrayCount, Rows, Cols, new CCPoint(250, 350), new CCPoint(100, 100));
            this.AddChild(menu);
            var _back =
             new CCMenuItemLabelTTF(new CCLabelTtf("Back", "Font", 22)
             {
                 Color = CCColor3B.White
             }, item =>
             {
                 // Main sounds and the Interface and MenuSheet frames are loaded before MainPage
                 // is built, so its sprites can resolve. ReplaceScene drops this scene, unlike the
                 // Back key, which pushes the page on top of it.
                 Audio.LoadMainSounds();
                 CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Interface.plist");
                 CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/MenuSheet.plist");
                 Window.DefaultDirector.ReplaceScene(new Menu.MainPage(Window));
                 GC.Collect();
             }

             ); var backMenu = new CCMenu(_back);
            backMenu.Position = new CCPoint(400, 50);
            this.AddChild(backMenu);




            // Gives the layer an opaque white background, since 255 is full opacity.
            this.Color = CCColor3B.White;
            this.Opacity = 255;

        }
        /// <summary>
        /// Removes every descendant depth-first, with each child's own children removed before the
        /// child. It runs from the last index down, so removing a child does not shift the indexes
        /// still to be visited. RemovedCount grows by one for each node removed.
        /// </summary>
        void CleanAllChildrens(CCNode toClean)
        {
            if (toClean.Children != null)
            {
                for (int i = toClean.Children.Count - 1; i >= 0; i--)
                {
                    CCNode child = toClean.Children[i];
                    CleanAllChildrens(child);
                    child.RemoveFromParent(true);
                    child = null;
                    RemovedCount++;
                }
            }
        }
        void Back_OnButtonTap(object sender)
        {


        }
        int RemovedCount = 0;
        /// <summary>
        /// Runs when a level item is tapped. Taps on items whose Tag is not in AvalibleLevels are
        /// ignored, and the menu stays as it is.
        /// </summary>
        void Selector(object sender)
        {

            



            if (GlobalGameSettings.currentSettings.AvalibleLevels.Contains((sender as CCNode).Tag))
            {
                // The menu tree is torn down and the full-screen sheet released before the level's
                // sheets are loaded, so both sets are not held in memory at once.
                CleanAllChildrens(this);
                menu.ClearAll();
                CCSpriteFrameCache.SharedSpriteFrameCache.RemoveSpriteFrames("images/SpriteSheets/Fullscreen.plist");
                CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/LevelObjects.plist");
                
                // Extra sheets depend on the selected zone. Zones 3 and 4 share the same pair,
                // zone 5 adds nothing, and any pointer outside 0 to 5 also adds nothing beyond
                // LevelObjects.
                switch(GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer)
                {
                    case 0:
                        CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Tutorial.plist");
                        break;
                    case 1:
                        CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Zone2Sheet.plist", "images/SpriteSheets/Zone2Sheet.xnb");
                        break;
                    case 2:
                        CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Decorations.plist","images/SpriteSheets/Decorations.xnb");
                        break;
                    case 3:
                        CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/LaserZone.plist", "images/SpriteSheets/LaserZone.xnb");
                        CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Decorations.plist", "images/SpriteSheets/Decorations.xnb");
                        break;
                    case 4:
                        CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/LaserZone.plist", "images/SpriteSheets/LaserZone.xnb");
                        CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Decorations.plist", "images/SpriteSheets/Decorations.xnb");
                        break;
                    case 5:
                        break;


                }
                // Forces a collection after the old nodes and frames are released, before the new
                // level scene is built.
                GC.Collect();
            
                // Counts a 1-based position across all zones in order. Example: zones [a, b, c]
                // and [d, e] with a tapped Tag of e give levelNumber 5, which is stored in
                // Level.numberoflevel.
                int levelNumber = 1;
                bool found = false;
                foreach (ZoneInfo zone in GlobalGameSettings.currentSettings.SharedZoneDirector.Zones)
                {
                    foreach (int level in zone.ZoneLevels)
                    {
                        if (level == (sender as CCNode).Tag)
                        {
                            Level.numberoflevel = levelNumber;
                            // This break only leaves the inner loop. found is never set, so the
                            // outer loop keeps running and levelNumber keeps counting, but
                            // numberoflevel has already been set.
                            break;
                        }
                        levelNumber++;
                    }
                    if (found)
                    {
                        break;

                    }
                }
            
                {
                    // The tapped item's Tag goes through getLevelById, which also handles the
                    // music, and the result replaces this scene.
                    CCScene NewGameScene = LevelSelector.getLevelById((sender as CCNode).Tag, Window);
                    Window.DefaultDirector.ReplaceScene(NewGameScene);
                }

            }
        }
        CCMenuItemImage LevelItem(int tag)
        {
            return null;

        }




    }
}

/*
 * Builds the game-mode selection screen: a scene holding one layer whose constructor places a
 * background and a menu with story, survival and back buttons. Each button plays the press sound
 * first. Back pops this scene off the director stack, returning to whatever scene lies below it.
 * The two mode buttons set up audio and sprite sheets and then push the next scene on top.
 */
using System;
using CocosSharp;
using TaltaVan.Logic.StoryMode;

namespace TaltaVan.Logic.Menu
{
    class GameType:CCScene
    {
        public GameType(CCWindow window):base(window)
        {
            AddChild(new GameTypeLayer());   
        }
    }
    class GameTypeLayer : CCLayerColor
    {
        public void elementloader()
        {
            CCSprite GameTypeLayer_spriteBackground = new CCSprite("ModeBack-01.png");
            // Offset by (400, 240) from the visible centre; the menu below is moved by the same
            // amount.
            GameTypeLayer_spriteBackground.Position = VisibleBoundsWorldspace.Size.Center + new CCPoint(400f, 240f);
            AddChild(GameTypeLayer_spriteBackground);

            CCMenuItemImage storyMode = new CCMenuItemImage(
                new CCSprite("ModeButtonStory.png"), // normal state image
                 new CCSprite("ModeButtonStory.png"), // selected state image
                StoryMode_OnButtonTap);

            // Item positions are relative to the menu, which is moved to (400, 240) below, so
            // story sits 200 to the right of that point and survival 200 to the left.
            storyMode.Position = new CCPoint(200f, 0.0f);

            CCMenuItemImage timeMode = new CCMenuItemImage(
                new CCSprite("ModeButtonSurv.png"), // normal state image
                 new CCSprite("ModeButtonSurv.png"), // selected state image
                TimeMode_OnButtonTap);

            timeMode.Position = new CCPoint(-200f, 0.0f);

            CCMenuItemLabelTTF Back = new CCMenuItemLabelTTF(new CCLabelTtf("Back", "MarkerFelt", 22), Back_OnButtonTap);

            // Back sits 150 below the menu origin, under the two mode buttons.
            Back.Position += new CCPoint(0f, -150f);
            // Create a menu and add your menu items to it
            CCMenu myMenu = new CCMenu();

            myMenu.Position += new CCPoint(400f, 240f);
            myMenu.AddChild(storyMode);
            myMenu.AddChild(timeMode);
            myMenu.AddChild(Back);
            // Add the menu to the layer
            AddChild(myMenu);
        }
        public GameTypeLayer()
            : base()
        {
            elementloader();
        }

    
        void Back_OnButtonTap(Object sender)
        {
            Audio.ButtonPress.Play();
            Window.DefaultDirector.PopScene();
        }

        void StoryMode_OnButtonTap(Object sender)
        {
            Audio.ButtonPress.Play();
            // Story sounds are loaded before LevelSelector is pushed; the survival path unloads
            // them again.
            Audio.LoadStoryModeSounds();
            Window.DefaultDirector.PushScene(new LevelSelector(Window));
        }
        void TimeMode_OnButtonTap(Object sender)
        {
            Audio.ButtonPress.Play();
            // Survival mode stops the menu music and swaps the story sound set for the general one,
            // and loads the time-mode sprite sheets, before loading the level.
            Audio.mainMusic.StopBackgroundMusic(false);
            Audio.mainMusicPlaying = false;
            Audio.UnloadStoryModeSounds();
            Audio.LoadSounds();
            Sprites.TimeModeSheet = new CCSpriteSheet("images/SpriteSheets/TimeModeSheet.plist");
            Sprites.pausemenusheet = new CCSpriteSheet("images/SpriteSheets/PauseMenuSheet.plist");
            // Id 666 goes to getLevelById and the returned scene is pushed, after the sounds and
            // sheets above are already set.
            Window.DefaultDirector.PushScene(TaltaVan.Logic.StoryMode.LevelSelector.getLevelById(666, Window));
        }
    }
}

/*
 * Implements the in-level pause screen. The GameIsPaused overload that takes a render texture
 * shows that snapshot behind a GameIsPausedString overlay and stops the laser sound. The overlay
 * slides in a sound toggle, retry and main-menu buttons plus level info. It resumes by popping the
 * scene on the Back key or on a touch right of x 236, restarting laser and level music from the
 * static flags anylazer and who in GameIsPausedLayer. Retry and main menu pop this scene and then
 * replace the level scene beneath it.
 */
using System;
using System.Collections.Generic;
using CocosSharp;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using CocosDenshion;

namespace TaltaVan.Logic.Menu
{
    class GameIsPaused : CCScene
    {
        CCWindow Window1;
        /// <summary>
        /// This overload only stores its arguments in Window, LvlTag and LVL; it attaches no
        /// listener and adds no children.
        /// </summary>
        public GameIsPaused(CocosSharp.CCWindow window,int lvltag,Level level) : base(window)
        {
            Window = window;
            LvlTag = lvltag;
            LVL = level;
        }
        private void OnKeyPressed(CCEventKeyboard Event)
        {
        }
        int LvlTag;
        Level LVL;
        int levelTag;
        Level level;
        public GameIsPaused(CCWindow Window1, int levelTag,Level level,CCRenderTexture target)
            : base(Window1)
        {
            CCEventListenerKeyboard keyboardListener = new CCEventListenerKeyboard();
            keyboardListener.OnKeyPressed = OnKeyPressed;
            AddEventListener(keyboardListener, this);
            this.Window1 = Window1;
            this.levelTag = levelTag;     
            this.level = level;
            this.target = target;
            // Stops the looping laser sound and clears lazerplay, so the resume code, which only
            // plays the laser when lazerplay is false, can start it again.
            Audio.LazerBzz.Stop();
            Audio.lazerplay = false;
            // Centring the snapshot with a middle anchor on the 800x480 layout makes it cover the
            // screen; z -1 keeps it behind the overlay.
            var visibleSize = new CCSize(800,480);
            target.Position = new CCPoint(visibleSize.Width/2,visibleSize.Height/2);
            target.AnchorPoint = CCPoint.AnchorMiddle;
            AddChild(target, -1);
            AddChild(new GameIsPausedString(levelTag,level));
        }
        CCRenderTexture target;
    }

    /// <summary>
    /// Its static fields are shared by every instance: GameIsPausedString restarts the laser on
    /// resume when anylazer is nonzero and replays level music when who equals 2.
    /// </summary>
    class GameIsPausedLayer : CCLayerColor
    {
        CCParticleRain SomeEffect;
        public static int who;
        public static int anylazer;
        public GameIsPausedLayer()
            : base()
        {
            
        }
        public static int LvlTag;
        public static Level level;

    }

    public class GameIsPausedString : CCLayerColor
    {
        public static int LvlTag;
        private CCMenuItemImage MusicButton;
        Level level;
        private void OnKeyPressed(CCEventKeyboard Event)
        {

            if (Event.KeyboardState.IsKeyDown(CCKeys.Back))
            {

                Audio.ButtonPress.Play(false);
                // Mute is the volume factor: 1 restores full music volume, 0 keeps it silent.
                Audio.ChangeVolumeOfMusic(1f * GameLayer.Mute);
                if (GameIsPausedLayer.anylazer != 0)
                    if(!Audio.lazerplay)
                    {
                        Audio.lazerplay = true;
                        Audio.LazerBzz.Play(true);
                    }
                if (GameIsPausedLayer.who == 2)
                {
                    Audio.levelMusic.Play(true);
                }
                // Popping this scene returns to the paused level underneath.
                Window.DefaultDirector.PopScene();

            }
        }
        protected override void AddedToScene()
        {
            base.AddedToScene();
            CCEventListenerTouchAllAtOnce touchListenerAllAtOnce = new CCEventListenerTouchAllAtOnce();
            touchListenerAllAtOnce.OnTouchesEnded = OnTouchesEnded;
            AddEventListener(touchListenerAllAtOnce, this);
        }
        private void OnTouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
        {
            // The active area runs from x 236 to 800 over the full height; taps in the left strip,
            // where the buttons sit, do not resume. Only the first touch is tested.
            CCRect YourRect = new CCRect(236, 0, 800 - 236, 480);
            if (touches.Count > 0 && (YourRect.ContainsPoint(touches[0].Location)))
            {
                Audio.ButtonPress.Play(false);
                Audio.ChangeVolumeOfMusic(1f * GameLayer.Mute);
                if (GameIsPausedLayer.anylazer != 0)
                    if(!Audio.lazerplay)
                    {
                        Audio.lazerplay = true;
                        Audio.LazerBzz.Play(true);
                    }
                if (GameIsPausedLayer.who == 2)
                {
                    Audio.levelMusic.Play(true);
                }
                Window.DefaultDirector.PopScene();
            }
        }

        
        public GameIsPausedString(int lvltag,Level LVL)
            : base()
        {
            var keyboardListener = new CCEventListenerKeyboard();
            keyboardListener.OnKeyPressed = OnKeyPressed;
            AddEventListener(keyboardListener, this);
            LevelInfoVisual lvl = new LevelInfoVisual(LVL);
            AddChild(lvl);
            lvl.Show();
            level = LVL;
            // Stored one higher in a static field shared by all instances; Retry_OnButtonTap
            // subtracts the 1 again before rebuilding the level.
            LvlTag = lvltag+1;
            CCSprite Line = new CCSprite("Menu.png");
            // The panel and the button menu both start 300 points to the left and slide right by
            // 300 in 0.2 seconds.
            Line.Position = new CCPoint(-300, 0);
            Line.Opacity = 180;
            Line.AnchorPoint = CCPoint.AnchorLowerLeft;
            AddChild(Line);
            CCMenu ButtonMenu = new CCMenu();
            // The two image orders match what Music_OnButtonTap sets for each Mute value; in the
            // muted branch the effects volume is also forced to 0.
            if (GameLayer.Mute > 0)
            {
                MusicButton = new CCMenuItemImage(new CCSprite("SoundButtonOff.png"),
                new CCSprite("SoundButton.png"), Music_OnButtonTap)
                {
                    Position = new CCPoint(-300, -320)
                };
            }
            else
            {
                MusicButton = new CCMenuItemImage(new CCSprite("SoundButton.png"),
                    new CCSprite("SoundButtonOff.png"), Music_OnButtonTap)
                {
                    Position = new CCPoint(-300, -320)
                };
                Audio.ChangeVolumeOfEffects(0);
            }
            ButtonMenu.AddChild(MusicButton);
            // GL_ONE with GL_ONE_MINUS_SRC_ALPHA blends the normal image as premultiplied alpha.
            var retrycolor = new CCSprite("ReplayButton.png")
            {
                BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA)
            };
            CCMenuItemImage RetryButton = new CCMenuItemImage(retrycolor,
                new CCSprite("ReplayButton.png"), Retry_OnButtonTap)
            {
                Position =new CCPoint(-300,0),
            };
            CCMenuItemImage ToMainMenu = new CCMenuItemImage(new CCSprite("MenuButton.png"),
                new CCSprite("MenuButton.png"), ToMainMenu_OnButtonTap)
            {
                Position = new CCPoint(-300, -160),
            };
            // Scales the sound button to the menu button's width, so the column lines up.
            MusicButton.Scale = ToMainMenu.NormalImage.ContentSize.Width / MusicButton.NormalImage.ContentSize.Width;
            // Button positions are relative to the menu; after the slide they sit at x 110 with y
            // 400 for retry, 240 for menu and 80 for sound.
            ButtonMenu.Position = new CCPoint(110, 400);
            ButtonMenu.AddChild(RetryButton);
            ButtonMenu.AddChild(ToMainMenu);
            AddChild(ButtonMenu, 1);
            ButtonMenu.AddAction(new CCMoveBy(0.2f, new CCPoint(300, 0)));
            Line.AddAction(new CCMoveBy(0.2f, new CCPoint(300, 0)));
        }
        private void CleanUp()
        {

        }
        private void Retry_OnButtonTap(object sender)
        {
                Audio.ButtonPress.Play(false);
                Audio.ChangeVolumeOfMusic(1f * GameLayer.Mute);
            // Pops this pause scene and replaces the paused level with a freshly built copy of the
            // same level, so progress in the current attempt is lost.
            Window.DefaultDirector.PopScene();
            // LvlTag - 1 recovers the tag passed into the constructor.
            Window.DefaultDirector.ReplaceScene(StoryMode.LevelSelector.getLevelById(LvlTag - 1,Window));
        }
        private void Music_OnButtonTap(object sender)
        {
            // Flips Mute between 1 and 0, sets the effects volume to match and swaps the button
            // images; music volume only changes when play resumes.
            if (GameLayer.Mute > 0)
            {
                Audio.ChangeVolumeOfEffects(0);
                MusicButton.NormalImage = new CCSprite("SoundButton.png");
                MusicButton.SelectedImage = new CCSprite("SoundButtonOff.png");
                GameLayer.Mute = 0;
            }
            else
            {
                Audio.ChangeVolumeOfEffects(1);
                MusicButton.NormalImage = new CCSprite("SoundButtonOff.png");
                MusicButton.SelectedImage = new CCSprite("SoundButton.png");
                GameLayer.Mute = 1;
            }
            // Writes the current global settings after every toggle.
            GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
        }
        private void ToMainMenu_OnButtonTap(object sender)
        {
            // Records the quit with the level's tag before any teardown runs.
            MainActivity.tracker.TrackEvent("Level", "Quit", level.LevelTag + "", new Java.Lang.Long(0L));
            try
            {
                Audio.ButtonPress.Play(false);
                Audio.StopStoryMode();
                Audio.StopAll();
                Audio.storymodeplay = false;
                Audio.ChangeVolumeOfMusic(1f * GameLayer.Mute);
                Audio.LoadMainSounds();
                // Frees the level sprite sheets, runs a garbage collection, then loads the sheet
                // used by the level selector.
                CCSpriteFrameCache.SharedSpriteFrameCache.RemoveSpriteFrames("images/SpriteSheets/Zone2Sheet.plist");
                CCSpriteFrameCache.SharedSpriteFrameCache.RemoveSpriteFrames("images/SpriteSheets/Decorations.plist");
                CCSpriteFrameCache.SharedSpriteFrameCache.RemoveSpriteFrames("images/SpriteSheets/LaserZone.plist");
                CCSpriteFrameCache.SharedSpriteFrameCache.RemoveSpriteFrames("images/SpriteSheets/Tutorial.plist");
                GC.Collect();
                CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Fullscreen.plist");
                // Pops the pause scene first, so the replace acts on the level scene and swaps it
                // for the level selector.
                Window.DefaultDirector.PopScene();
                Window.DefaultDirector.ReplaceScene(new StoryMode.LevelSelector(Window));
            }
            catch
            {

            }
        }
        private void Back_OnButtonTap(object sender)
        {
            Window.DefaultDirector.PopScene();
            if (GameIsPausedLayer.anylazer != 0)
            {
                Audio.LazerBzz.Play(true);
            }
            if (GameIsPausedLayer.who == 2)
            {
                //Play Music
                Audio.levelMusic.Play(false);
            }
        }
    }
}

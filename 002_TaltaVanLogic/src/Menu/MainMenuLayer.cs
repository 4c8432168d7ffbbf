/*
 * Builds the main menu in timed stages. The constructor schedules three intro frames at 1.5, 3 and
 * 4.5 seconds and the full menu at 6 seconds. A tap or Back before the menu exists cancels the
 * pending stages and builds the menu at once through createmenu. The static tick field makes sure
 * the menu is built only once. The buttons lead to the level selector or the current story level,
 * to Options, to the mode screen, to a link, and to a sound toggle that reads and flips
 * GameLayer.Mute. OnEnter restores the play button's look whenever the layer is shown again after
 * the first time.
 */
using System;
using System.Collections.Generic;
using CocosSharp;
using Microsoft.Xna.Framework;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.Effects;
using Microsoft.Xna.Framework.Media;

namespace TaltaVan.Logic.Menu
{
    class MainMenuLayer : CCLayerColor
    {
    
        /// <summary>
        /// Static guard for the intro skip: 0 means the staged intro may still be running, and
        /// after the first skip or the last stage it is 1, so the menu is built at most once per
        /// layer. The constructor resets it to 0.
        /// </summary>
        public static int tick;

        //Ну и буквально ниже объявляю кнопки, которые мне понадобятся в дальнейшем
        CCMenuItemImage Play;
        CCMenuItemImage MusicButton;
        CCMenuItemImage Options;
        /// <summary>
        /// playframe is the rotating frame drawn behind Play. ResetScene and Play_OnButtonTap act
        /// on whichever sprite the last builder assigned to it.
        /// </summary>
        CCSprite playframe;
        CCSprite playframe1;
        CCSprite playframe2;
        CCSprite optionframe;
        CCSprite optionframe1;
        CCSprite optionframe2;
        CCSprite shopframe;
        /// <summary>
        /// This flag becomes true on the first OnEnter, so every later entry goes through
        /// ResetScene.
        /// </summary>
        bool AllreadyUsed;
        bool skip;

        /// <summary>
        /// Undoes what Play_OnButtonTap did to the screen. It restarts the main music if it is not
        /// flagged as playing, makes Play fully opaque again, and shrinks playframe from scale 10
        /// back to 1. StopAllActions drops the running scale action before the spin is restarted.
        /// </summary>
        public void ResetScene()
        {

            if (!Audio.mainMusicPlaying)
            {
                // A failed music start is ignored and leaves mainMusicPlaying false, so the next
                // caller tries again.
                try
                {
                    Audio.mainMusic.PlayBackgroundMusic("sounds/MainMusic/Main.wma", true);
                    Audio.mainMusicPlaying = true;
                }
                catch
                {
                }
            }



            Play.Opacity = 255;

            playframe.Scale = 1;
            playframe.StopAllActions();
            playframe.RunAction(new CCRepeatForever(new CCRotateBy(50, 180)));
        }
        /// <summary>
        /// On the first entry this only sets the flag. Every later entry, such as coming back from
        /// a pushed scene, runs ResetScene before the base OnEnter.
        /// </summary>
        public override void OnEnter()
        {
            if (AllreadyUsed)
            {
                ResetScene();
                AllreadyUsed = false;
            }
            AllreadyUsed = true;

            base.OnEnter();
        }

        /// <summary>
        /// First intro stage, run at 1.5 s. It plays the spotlight sound only when sound is on
        /// (Mute above 0) and centres the first frame on the visible area.
        /// </summary>
        public void screenloader1(float dt)
        {
            if (GameLayer.Mute > 0)
            {
                Audio.SpotlightOn.Play();
            }
            CCSprite MenuFrame = new CCSprite("MenuFrame1.png");
            MenuFrame.Position = VisibleBoundsWorldspace.Size.Center;
            AddChild(MenuFrame);
        }
        /// <summary>
        /// Second stage, run at 3 s. The new frame is added over the first one, which stays in the
        /// layer.
        /// </summary>
        public void screenloader2(float dt)
        {
            if (GameLayer.Mute > 0)
            {
                Audio.SpotlightOn.Play();
            }
            CCSprite MenuBackground = new CCSprite("MenuFrame2.png");
            MenuBackground.Position = VisibleBoundsWorldspace.Size.Center;
            AddChild(MenuBackground);

        }
        /// <summary>
        /// Third stage, run at 4.5 s. Only here does starting the main music also require sound to
        /// be on.
        /// </summary>
        public void screenloader3(float dt)
        {
            if (GameLayer.Mute > 0)
            {
                Audio.SpotlightOn.Play();
            }
            if (!Audio.mainMusicPlaying && GameLayer.Mute>0)
            {
                try
                {
                    Audio.mainMusic.PlayBackgroundMusic("sounds/MainMusic/Main.wma", true);
                    Audio.mainMusicPlaying = true;
                }
                catch
                {
                }
            }
            CCSprite MenuBackground = new CCSprite("MenuFrame3.png");

            MenuBackground.Position = VisibleBoundsWorldspace.Size.Center;
            AddChild(MenuBackground);

            // A white BackgroundFlash is laid over the third frame with a 1.5 s fade-out action.
            BackgroundFlash flash = new BackgroundFlash();
            flash.Opacity = 0;
            flash.RunAction(new CCFadeOut(1.5f));
            AddChild(flash);
        }

        /// <summary>
        /// Last stage, run at 6 s. It builds the interactive menu over the third frame that is
        /// already in place, then raises tick so that taps and Back no longer call createmenu.
        /// </summary>
        public void elementsloader(float dt)
        {
            // Mute 0 means sound off. The effects volume is forced to 0 so that the button and
            // spotlight sounds stay silent.
            if (GameLayer.Mute == 0)
            {
                Audio.ChangeVolumeOfEffects(0);
            }
            if (!Audio.mainMusicPlaying)
            {
                try
                {
                    Audio.mainMusic.PlayBackgroundMusic("sounds/MainMusic/Main.wma", true);
                    Audio.mainMusicPlaying = true;
                }
                catch
                {

                }
            }



            CCMenu menu = new CCMenu();
            Play = new CCMenuItemImage(new CCSprite("MenuButtonPlay.png"), new CCSprite("MenuButtonPlay.png"), Play_OnButtonTap);
            Play.Position = new CCPoint(-100, 20);

            playframe = new CCSprite("MenuButtonPlayFrame.png");
            playframe.Position = new CCPoint(300, 250);
            playframe.Rotation = 60;
            AddChild(playframe);
            // The frame turns 180 degrees every 50 seconds, forever. ResetScene restarts the same
            // action.
            playframe.RunAction(new CCRepeatForever(new CCRotateBy(50, 180)));
            // ONE / ONE_MINUS_SRC_ALPHA is the blend used for premultiplied-alpha textures.
            playframe.BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);
            // The frame starts invisible and fades in over 0.01 s.
            playframe.Opacity = 0;
            playframe.AddAction(new CCFadeIn(0.01f));

            CCMenuItemImage VkGroup;
            VkGroup = new CCMenuItemImage(new CCSprite("images/SpriteSheets/vklogo.png"), new CCSprite("images/SpriteSheets/vklogo.png"), (obj) => { GameLayer.OurVkUriLink(); });
            VkGroup.Position = new CCPoint(275, 115);
            VkGroup.Opacity = 150;
            // The logo bobs 10 units up and back down, taking 4 s per cycle.
            VkGroup.RunAction(new CCRepeatForever(new CCSequence(new CCMoveBy(2,new CCPoint(0,10)),new CCMoveBy(2, new CCPoint(0, -10)))));

            // The normal and selected images depend on the mute state. Music_OnButtonTap swaps
            // them in the same way when it toggles the sound.
            if (GameLayer.Mute > 0)
            {
                MusicButton = new CCMenuItemImage(new CCSprite("SoundButtonOff.png"), new CCSprite("SoundButton.png"), Music_OnButtonTap);
                MusicButton.Opacity = 150;
                MusicButton.Position = new CCPoint(235, -115);
            }
            else
            {
                MusicButton = new CCMenuItemImage(new CCSprite("SoundButton.png"), new CCSprite("SoundButtonOff.png"), Music_OnButtonTap);
                MusicButton.Opacity = 150;
                MusicButton.Position = new CCPoint(235, -115);
                Audio.ChangeVolumeOfEffects(0);

            }

            menu.AddChild(MusicButton);
            menu.AddChild(Play);
            menu.AddChild(VkGroup);
            AddOptionsAndMode(menu);

            AddChild(menu);
            // The intro is over: a later tap or Back must not build the menu a second time.
            tick++;

        }

        /// <summary>
        /// Skip path for a tap or Back before the 6 s stage. It draws the third frame itself,
        /// because screenloader3 may not have run yet, then builds the same menu as elementsloader,
        /// except that playframe gets no fade-in. The callers cancel the pending stages and raise
        /// tick.
        /// </summary>
        public void createmenu()
        {
            if (GameLayer.Mute == 0)
            {
                Audio.ChangeVolumeOfEffects(0);
            }
            if (!Audio.mainMusicPlaying)
            {
                try
                {
                    Audio.mainMusic.PlayBackgroundMusic("sounds/MainMusic/Main.wma", true);
                    Audio.mainMusicPlaying = true;
                }
                catch
                {
                }
            }
            CCSprite MenuBackground = new CCSprite("MenuFrame3.png");
            MenuBackground.Position = VisibleBoundsWorldspace.Size.Center;
            AddChild(MenuBackground);
            CCMenu menu = new CCMenu();
            Play = new CCMenuItemImage(new CCSprite("MenuButtonPlay.png"), new CCSprite("MenuButtonPlay.png"), Play_OnButtonTap);
            Play.Position = new CCPoint(-100, 20);


            playframe = new CCSprite("MenuButtonPlayFrame.png");
            playframe.Position = new CCPoint(300, 250);
            playframe.Rotation = 60;
            AddChild(playframe);
            playframe.RunAction(new CCRepeatForever(new CCRotateBy(50, 180)));
            playframe.BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);

            if (GameLayer.Mute > 0)
            {
                MusicButton = new CCMenuItemImage(new CCSprite("SoundButtonOff.png"), new CCSprite("SoundButton.png"), Music_OnButtonTap);
                MusicButton.Opacity = 150;
                MusicButton.Position = new CCPoint(235, -115);
            }
            else
            {
                MusicButton = new CCMenuItemImage(new CCSprite("SoundButton.png"), new CCSprite("SoundButtonOff.png"), Music_OnButtonTap);
                MusicButton.Opacity = 150;
                MusicButton.Position = new CCPoint(235, -115);
                Audio.ChangeVolumeOfEffects(0);
            }

            menu.AddChild(MusicButton);

            CCMenuItemImage VkGroup;
            VkGroup = new CCMenuItemImage(new CCSprite("images/SpriteSheets/vklogo.png"), new CCSprite("images/SpriteSheets/vklogo.png"), (obj) => { GameLayer.OurVkUriLink(); });
            VkGroup.Position = new CCPoint(275, 115);
            VkGroup.Opacity = 150;
            VkGroup.RunAction(new CCRepeatForever(new CCSequence(new CCMoveBy(2, new CCPoint(0, 10)), new CCMoveBy(2, new CCPoint(0, -10)))));

            menu.AddChild(Play);
            menu.AddChild(VkGroup);
            AddOptionsAndMode(menu);

            AddChild(menu);
        }


        /// <summary>
        /// Back skips the intro the same way a tap does, then always asks to exit.
        /// </summary>
        void OnKeyPressed(CCEventKeyboard Event)
        {
            if (Event.KeyboardState.IsKeyDown(CCKeys.Back))
            {
                if (tick == 0)
                {
                    UnscheduleAll();
                    createmenu();
                    tick++;
                }
                // The exit prompt is pushed on top of the current scene, so this layer stays
                // underneath it.
                Window.DefaultDirector.PushScene(new WannaExit(Window));
            }
        }

        public MainMenuLayer()
            : base()
        {

            tick = 0;
            var keyboardListener = new CCEventListenerKeyboard();
            // This is cleared so that the intro stages and ResetScene start the main music again
            // for this new menu.
            Audio.mainMusicPlaying = false;
            keyboardListener.OnKeyPressed = OnKeyPressed;
            AddEventListener(keyboardListener, this);

            // Stage timetable: frames at 1.5, 3 and 4.5 s, then the menu at 6 s. Each stage runs
            // once.
            this.ScheduleOnce(screenloader1, 1.5f);
            this.ScheduleOnce(screenloader2, 3f);
            this.ScheduleOnce(screenloader3, 4.5f);
            this.ScheduleOnce(elementsloader, 6.0f);
            // An opaque black base lies under the intro frames.
            Color = CCColor3B.Black;
            Opacity = 255;


        }

        protected override void AddedToScene()
        {
            base.AddedToScene();

            // Any finished touch on the layer goes to OnTouchesEnded, which acts only while tick
            // is 0.
            var touchListener = new CCEventListenerTouchAllAtOnce();
            touchListener.OnTouchesEnded = OnTouchesEnded;
            AddEventListener(touchListener, this);

        }

        /// <summary>
        /// A finished touch before the 6 s stage skips the intro. UnscheduleAll drops the remaining
        /// stages so elementsloader cannot add a second menu. Frames already drawn stay beneath
        /// createmenu's background. Once tick is non-zero, touches here do nothing.
        /// </summary>
        void OnTouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
        {
            if (touches.Count > 0)
            {
                if (tick == 0)
                {
                    UnscheduleAll();
                    createmenu();
                    tick++;
                }
            }

        }

        /// <summary>
        /// Leaves the menu. It first frees the menu sprite-sheet frames. Then it either goes to the
        /// level selector or, when CurrentZonePointer is 0, straight into the current story level.
        /// In both cases playframe grows to scale 10 over 1 s, which ResetScene undoes if the menu
        /// is shown again.
        /// </summary>
        void Play_OnButtonTap(object sender)
        {
            Audio.ButtonPress.Play();
            var filesToRemove = CCSpriteFrameCache.SharedSpriteFrameCache;
            {
                filesToRemove.RemoveSpriteFrames("images/SpriteSheets/MenuSheet.plist");
            }
            GC.Collect();
            // For a zone pointer above 0, a Loader is added to the scene at z-order 1 and this
            // layer removes itself. The level selector then replaces the scene once the 1 s button
            // fade ends.
            if (GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZonePointer > 0)
            {
                Audio.ButtonPress.Play();
                Audio.LoadStoryModeSounds();
                RemoveAllChildren(true);
                Scene.AddChild(new Loader(WhereToGo.ToLevelSelector,0),1);
                this.RemoveFromParent(true);
                var button = sender as CCMenuItemImage;
                var fadeOut = new CCFadeOut(1f);
                button.RunAction(
                    new CCSequence(fadeOut,
                        new CCCallFunc(() =>
                        {
                            this.Window.DefaultDirector.ReplaceScene(new LevelSelector(Window));
                        })));
            }
            else
            {
                // For pointer 0, the main music stops and zone 1 story music starts if story music
                // is not already playing. The tutorial and level-object sheets are loaded before
                // the current level is pushed.
                Audio.mainMusic.StopBackgroundMusic();
                Audio.mainMusicPlaying = false;
                if (!Audio.storymodeplay)
                {
                    Audio.LoadStoryModeSounds();
                    Audio.OpenNewZoneCloseOlds(1);
                    try
                    {
                        Audio.PlayStoryModeByZone(1);
                    }
                    catch
                    {

                    }
                }
                var TutorialSprites = CCSpriteFrameCache.SharedSpriteFrameCache;
                {
                    TutorialSprites.AddSpriteFrames("images/SpriteSheets/Tutorial.plist");
                }
                var StoryModeSprites = CCSpriteFrameCache.SharedSpriteFrameCache;
                {
                    StoryModeSprites.AddSpriteFrames("images/SpriteSheets/LevelObjects.plist");
                }
                var button = sender as CCMenuItemImage;
                var fadeOut = new CCFadeOut(1f);
                button.RunAction(
                    new CCSequence(fadeOut,
                        new CCCallFunc(() =>
                        {
                            this.Window.DefaultDirector.PushScene(LevelSelector.getLevelById(GlobalGameSettings.currentSettings.SharedZoneDirector.CurrentZone.CurrentLevelTag, Window));
                        })));
            }
            playframe.RunAction(new CCScaleTo(1, 10));

        }

        /// <summary>
        /// Toggles GameLayer.Mute between 1 (sound on) and 0 (sound off) and sets the effects
        /// volume to match. It swaps the button images so they agree with the builders' choice for
        /// the new state, then writes the current settings. Music volume is not changed here.
        /// </summary>
        void Music_OnButtonTap(object sender)
        {
            if (GameLayer.Mute > 0)
            {
                Audio.ChangeVolumeOfEffects(0);

                // Only turning the sound off is reported to the tracker.
                MainActivity.tracker.TrackEvent("Interface", "SoundTurnOff", "", new Java.Lang.Long(0L));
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
            GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
        }

        void Settings_OnButtonTap(object sender)
        {
            Audio.ButtonPress.Play();
            // Options is pushed rather than replacing this scene, so popping it returns here
            // through OnEnter.
            Window.DefaultDirector.PushScene(new Options(Window));

        }

        // The Options and mode buttons, added last to the menu by both builders.
        void AddOptionsAndMode(CCMenu menu)
        {
            // Mode, Options and the sound button sit 100 units apart on y -115, at x 35, 135 and
            // 235.
            Options = new CCMenuItemImage(new CCSprite("MenuButtonOptions.png"), new CCSprite("MenuButtonOptions.png"), Settings_OnButtonTap);
            Options.Opacity = 150;
            Options.Position = new CCPoint(135, -115);
            CCMenuItemImage Mode = new CCMenuItemImage(new CCSprite("MenuButtonMode.png"), new CCSprite("MenuButtonMode.png"), GameType_OnButtonTap);
            Mode.Opacity = 150;
            Mode.Position = new CCPoint(35, -115);
            menu.AddChild(Options);
            menu.AddChild(Mode);
        }

        void GameType_OnButtonTap(object sender)
        {
            // Pushes the GameType scene over the menu after playing the press sound.
            Audio.ButtonPress.Play();
            Window.DefaultDirector.PushScene(new GameType(Window));
        }
    }
}

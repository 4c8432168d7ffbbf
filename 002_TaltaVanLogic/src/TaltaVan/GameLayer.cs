/*
 * Shows a loading screen until resources are ready, then switches to the main menu. The
 * constructor stores GameSettings.ReadSettings() in GlobalGameSettings, draws two squares spinning
 * in opposite directions, starts LoadResources as a background task and schedules OnStep. OnStep
 * polls that task every frame and, the first time it is complete, replaces the scene with
 * MainPage. Static members hold the volume and mute values and open a social page.
 */
using System;
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic;
using Microsoft.Xna.Framework;
using TaltaVan.Logic.Menu;
using Android.Content;

namespace TaltaVan
{
    public class GameLayer : CCLayer
    {
        /// <summary>
        /// Shared volume values, both starting at 1.
        /// </summary>
        public static float Musicvolume = 1;
        public static float Effectsvolume = 1;

        CCFadeTo start = new CCFadeTo(1, 0);

        CCFadeTo end = new CCFadeTo(1, 255);

        /// <summary>
        /// Copied from the saved settings whenever a GameLayer is built.
        /// </summary>
        public static float Mute;

        CCLabelTtf label;

        CCSprite loadsprite;

        System.Threading.Tasks.Task LoadingResources;
        /// <summary>
        /// Ensures the scene switch happens only once, even though OnStep keeps running.
        /// </summary>
        bool IsLoaded = false;
        public GameLayer()
        {
            GlobalGameSettings.currentSettings = GameSettings.ReadSettings();
            Mute = GlobalGameSettings.currentSettings.Mute;

            GlobalGameSettings.currentSettings.UpdateZones();


            CCDrawNode outerSquare = new CCDrawNode();
            CCDrawNode innerSquare = new CCDrawNode();




            // A 100-pixel square and a 50-pixel square, both centered on (400, 240), the middle of
            // the 800 by 480 design size.
            outerSquare.DrawRect(new CCRect(-50, -50, 100, 100), new CCColor4B(243, 88, 34));
            innerSquare.DrawRect(new CCRect(-25, -25, 50, 50), CCColor4B.Black);


            // ONE with ONE_MINUS_SRC_ALPHA is the blend mode for premultiplied alpha.
            outerSquare.BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);

            innerSquare.BlendFunc = new CCBlendFunc(CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);
            outerSquare.AnchorPoint = CCPoint.AnchorMiddle;
            innerSquare.AnchorPoint = CCPoint.AnchorMiddle;
            outerSquare.Position = new CCPoint(400, 240);
            innerSquare.Position = new CCPoint(400, 240);

            // The outer square makes one turn every 10 s, opposite to the inner square, which
            // turns twice as fast.
            outerSquare.RunAction(new CCRepeatForever(new CCRotateBy(10, -360)));
            innerSquare.RunAction(new CCRepeatForever(new CCRotateBy(5, 360)));

            AddChild(outerSquare);
            AddChild(innerSquare);


            // Loading runs on a pool thread while this layer keeps animating; OnStep polls the
            // task.
            LoadingResources = new System.Threading.Tasks.Task(LoadResources);
            LoadingResources.Start();
            Schedule(OnStep);
        }

        static void LoadResources()
        {
            TaltaVan.Logic.Audio.LoadMainSounds();
            CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Interface.plist");
            CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/MenuSheet.plist");
            CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/Tutorial.plist");
            CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames("images/SpriteSheets/LevelObjects.plist");


            CCSpriteFontCache.RegisterFont("Font", new int[] { 22 });
            CCSpriteFontCache.RegisterFont("FontLarge", new int[] { 250 });
            CCSpriteFontCache.RegisterFont("Font50", new int[] { 50 });
            CCSpriteFontCache.RegisterFont("Font250", new int[] { 250 });
        }

        public void OnStep(float dt)
        {
            // IsCompleted is also true for a faulted task, so the menu opens even if loading
            // threw.
            if (LoadingResources.IsCompleted)
                if (!IsLoaded)
                {
                    IsLoaded = true;
                    if (LoadingResources.IsCompleted)
                    {
                        this.Window.DefaultDirector.ReplaceScene(new MainPage(this.Window));
                    }
                }

        }
        /// <summary>
        /// Records an analytics event, then opens the page in an external activity through
        /// MainActivity.Instance.
        /// </summary>
        public static void OurVkUriLink()
        {
            MainActivity.tracker.TrackEvent("Social", "GoingToPage", "vk", new Java.Lang.Long(0L));

            var uri = Android.Net.Uri.Parse("http://vk.com/examplegame");
            // A view intent for the URI, started from MainActivity.Instance because this static
            // method has no Android context of its own.
            var intent = new Intent(Intent.ActionView, uri);
            MainActivity.Instance.StartActivity(intent);


        }
        protected override void AddedToScene()
        {
            base.AddedToScene();

            var visibleBounds = this.VisibleBoundsWorldspace;


            CCEventListenerTouchAllAtOnce touchListener = new CCEventListenerTouchAllAtOnce();
            touchListener.OnTouchesEnded = OnTouchesEnded;
            AddEventListener(touchListener, this);
        }



        void OnTouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
        {
            var touchCount = touches.Count;
        }
    }
}

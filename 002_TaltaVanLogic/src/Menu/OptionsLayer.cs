/*
 * Builds the options screen: a background, the MUSIC and EFFECTS labels, Reset, a logo item and
 * Back. Two spinning knob sprites sit on line sprites and act as slider thumbs. Two nested slider
 * layers, Volume for music and Volume2 for effects, watch for touches inside fixed rectangles.
 * They move a knob horizontally and turn its x into a 0 to 1 fraction, which is stored on
 * GameLayer and passed to Audio. Back pops the scene.
 */
using System.Collections.Generic;
using CocosSharp;
using TaltaVan.Logic.StoryMode;
using Microsoft.Xna.Framework;
using Android.Net;
using Android.OS;

namespace TaltaVan.Logic.Menu
{
    class OptionsLayer : CCLayerColor
    {

        public OptionsLayer()
            : base()
        {

            // The background is centred at (400, 240).
            var background = new CCSprite("images/optionsmenu/OptBack");
            background.Position = new CCPoint(400, 240);
            AddChild(background);
            // Menu items are positioned relative to this point. The labels copy it in layer space,
            // so MUSIC sits at (300, 400) and EFFECTS at (300, 300).
            var menu = new CCMenu()
            {
                Position = new CCPoint(300, 400)
            };
            var MusicLabel = new CCLabelTtf("MUSIC", "MarkerFelt", 22)
            {
                Position = menu.Position,
                AnchorPoint = CCPoint.AnchorMiddle
            };
            var EffectsLabel = new CCLabelTtf("EFFECTS", "MarkerFelt", 22)
            {
                Position = menu.Position + new CCPoint(0, -100),
                AnchorPoint = CCPoint.AnchorMiddle
            };
            var ResetProgress = new CCMenuItemLabelTTF(new CCLabelTtf("Reset", "MarkerFelt", 22), ResetProgress_OnButtonTap);
            // Reset sits at menu offset (0, -200), which is (300, 200) in the layer. Back ends up
            // at (300, 100).
            ResetProgress.Position = new CCPoint(0, -200);

            //About


            CCMenuItemImage About;
            CCSprite temp = new CCSprite("images/optionsmenu/Logo");
            temp.BlendFunc = CCBlendFunc.NonPremultiplied;
            About = new CCMenuItemImage(temp, About_OnButtonTap);
            About.Position = new CCPoint(370, -30);
            //BackMenu
            var BackMenu = new CCMenuItemLabelTTF(new CCLabelTtf("Back", "MarkerFelt", 22), Back_OnButtonTap);
            BackMenu.Position = new CCPoint(0, -300);



            menu.AddChild(ResetProgress);

            menu.AddChild(About);

            menu.AddChild(BackMenu);

            AddChild(menu);
            AddChild(MusicLabel);

            AddChild(EffectsLabel);


            //Graphics
            var GraphicsLineOne = new CCSprite("images/optionsmenu/Line");
            // Each line sprite lies 40 units below its label and sits under that slider's knob.
            GraphicsLineOne.Position = MusicLabel.Position + new CCPoint(0, -40);

            var GraphicsLineToButtons = new CCSprite("images/optionsmenu/Line");
            GraphicsLineToButtons.Position = EffectsLabel.Position + new CCPoint(0, -40);



            // Music1 is the music slider's knob, placed at (200, 360) and spinning once every 10
            // s. Its x is then overwritten by Volume from the saved music volume.
            var Music1 = new CCSprite("images/optionsmenu/Button");
            Music1.Position = MusicLabel.Position + new CCPoint(-100, -40);
            Music1.RunAction(new CCRepeatForever(new CCRotateBy(10f, 360)));
            Music1.Rotation = 80;


            var Effects1 = new CCSprite("images/optionsmenu/Button");
            Effects1.Position = EffectsLabel.Position + new CCPoint(-100, -40);
            Effects1.RunAction(new CCRepeatForever(new CCRotateBy(10, 360)));
            Effects1.Rotation = 45;

            AddChild(GraphicsLineOne);
            AddChild(GraphicsLineToButtons);
            AddChild(Music1);
            AddChild(Effects1);

            // The bar rect spans x 195 to 405 and y 320 to 400, which covers the knob's y of 360.
            // The 80-wide rect at x 195 to 275 is the current-volume field.
            var VolumeBarFirst = new Volume(new CCRect(195, 320, 210, 80), new CCRect(195, 320, 80, 80), Music1, 10);
            // The effects slider starts wherever Effects1 was placed, not at the saved effects
            // volume.
            var VolumeBarSecond = new Volume2(new CCRect(195, 225, 210, 80), new CCRect(195, 225, 80, 80), Effects1, 10);
            AddChild(VolumeBarFirst);
            AddChild(VolumeBarSecond);
        }

        void Back_OnButtonTap(object sender)
        {
            Audio.ButtonPress.Play();
            // Returns to the scene that pushed Options, which re-enters the main menu.
            Window.DefaultDirector.PopScene();

        }

        /// <summary>
        /// Replaces the in-memory settings with the defaults and saves them. The sliders on this
        /// screen keep their positions.
        /// </summary>
        void ResetProgress_OnButtonTap(object sender)
        {
            GlobalGameSettings.currentSettings = GameSettings.DefaultSettings;
            GameSettings.WriteSettings(GlobalGameSettings.currentSettings);
        }

        void About_OnButtonTap(object sender)
        {
        }

        /// <summary>
        /// Effects slider. It moves its knob horizontally within BarField and turns the knob's x
        /// into a 0 to 1 fraction applied to the effects volume. It handles touches like Volume,
        /// except that its start position is left to the caller and OnTouchesEnded recomputes
        /// result.
        /// </summary>
        public class Volume2 : CCLayerColor
        {
            private CCRect BarField;
            private CCRect CurrentVolumeField;
            private CCSprite CurrentVolumeSprite;
            private int VolumeParts;
            public double result;

            public Volume2(CCRect BarField, CCRect CurrentVolumeField, CCSprite CurrentVolumeSprite, int VolumeParts)
                : base()
            {
                this.BarField = BarField;
                this.CurrentVolumeField = CurrentVolumeField;
                this.CurrentVolumeSprite = CurrentVolumeSprite;
                this.VolumeParts = VolumeParts;


            }
            protected override void AddedToScene()
            {
                base.AddedToScene();
                var touchListener = new CCEventListenerTouchAllAtOnce();
                touchListener.OnTouchesBegan = OnTouchesBegan;
                touchListener.OnTouchesEnded = OnTouchesEnded;
                touchListener.OnTouchesMoved = OnTouchesMoved;
                AddEventListener(touchListener, this);

            }

            /// <summary>
            /// A touch that starts inside the bar jumps the knob there without changing the volume.
            /// Only a move applies it.
            /// </summary>
            void OnTouchesBegan(List<CCTouch> touches, CCEvent touchEvent)
            {
                if (touches.Count > 0)
                {

                    if (BarField.ContainsPoint(touches[0].Location))
                    {
                        CurrentVolumeSprite.PositionX = touches[0].Location.X;
                    }
                }



            }

            void OnTouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
            {
                if (touches.Count > 0)
                {
                    // Recomputes the fraction from where the knob ended, without applying it to
                    // any volume.
                    result = (CurrentVolumeSprite.PositionX - BarField.MinX) / (BarField.MaxX - BarField.MinX);

                }


            }

            /// <summary>
            /// Only the first touch counts. Inside either rect the knob follows the touch's x and
            /// the fraction becomes the effects volume. Outside both rects nothing moves.
            /// </summary>
            void OnTouchesMoved(List<CCTouch> touches, CCEvent touchEvent)
            {
                if (touches.Count > 0)
                {

                    if (CurrentVolumeField.ContainsPoint(touches[0].Location))
                    {
                        CurrentVolumeSprite.PositionX = touches[0].Location.X;
                        // Example on a 195 to 405 bar: a touch at x 300 gives (300 - 195) / 210 =
                        // 0.5.
                        result = (CurrentVolumeSprite.PositionX - BarField.MinX) / (BarField.MaxX - BarField.MinX);
                        GameLayer.Effectsvolume = (float)result;
                        Audio.ChangeVolumeOfEffects((float)result);

                    }
                    else if (BarField.ContainsPoint(touches[0].Location))
                    {

                        CurrentVolumeSprite.PositionX = touches[0].Location.X;
                        result = (CurrentVolumeSprite.PositionX - BarField.MinX) / (BarField.MaxX - BarField.MinX);
                        GameLayer.Effectsvolume = (float)result;
                        Audio.ChangeVolumeOfEffects((float)result);
                    }
                }



            }
        }
        /// <summary>
        /// Music slider. The constructor places the knob from GameLayer.Musicvolume. Touch moves
        /// inside the bar then write the knob's fraction back to Musicvolume and to the music
        /// volume.
        /// </summary>
        public class Volume : CCLayerColor
        {
            private CCRect BarField;
            private CCRect CurrentVolumeField;
            private CCSprite CurrentVolumeSprite;
            private int VolumeParts;
            public double result;

            public Volume(CCRect BarField, CCRect CurrentVolumeField, CCSprite CurrentVolumeSprite, int VolumeParts)
                : base()
            {
                this.BarField = BarField;
                this.CurrentVolumeField = CurrentVolumeField;
                this.CurrentVolumeSprite = CurrentVolumeSprite;
                this.VolumeParts = VolumeParts;
                result = GameLayer.Musicvolume;
                // This is the inverse of the fraction formula. A Musicvolume of 0.5 on a 195 to
                // 405 bar puts the knob at 0.5 * 210 + 195 = 300.
                CurrentVolumeSprite.PositionX = (float)result * (BarField.MaxX - BarField.MinX) + BarField.MinX;
            }
            protected override void AddedToScene()
            {
                base.AddedToScene();
                var touchListener = new CCEventListenerTouchAllAtOnce();
                touchListener.OnTouchesBegan = OnTouchesBegan;
                touchListener.OnTouchesEnded = OnTouchesEnded;
                touchListener.OnTouchesMoved = OnTouchesMoved;
                AddEventListener(touchListener, this);
            }

            /// <summary>
            /// As in Volume2, a touch start only moves the knob and leaves the music volume as it
            /// is.
            /// </summary>
            void OnTouchesBegan(List<CCTouch> touches, CCEvent touchEvent)
            {
                if (touches.Count > 0)
                {

                    if (BarField.ContainsPoint(touches[0].Location))
                    {
                        CurrentVolumeSprite.PositionX = touches[0].Location.X;
                    }
                }



            }

            void OnTouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
            {
            }

            /// <summary>
            /// Only moves within CurrentVolumeField or BarField change the knob and the music
            /// volume. A touch outside both leaves them unchanged.
            /// </summary>
            void OnTouchesMoved(List<CCTouch> touches, CCEvent touchEvent)
            {
                if (touches.Count > 0)
                {

                    if (CurrentVolumeField.ContainsPoint(touches[0].Location))
                    {
                        CurrentVolumeSprite.PositionX = touches[0].Location.X;
                        result = (CurrentVolumeSprite.PositionX - BarField.MinX) / (BarField.MaxX - BarField.MinX);
                        GameLayer.Musicvolume = (float)result;
                        Audio.ChangeVolumeOfMusic((float)result);

                    }
                    else if (BarField.ContainsPoint(touches[0].Location))
                    {

                        CurrentVolumeSprite.PositionX = touches[0].Location.X;
                        result = (CurrentVolumeSprite.PositionX - BarField.MinX) / (BarField.MaxX - BarField.MinX);
                        GameLayer.Musicvolume = (float)result;
                        Audio.ChangeVolumeOfMusic((float)result);

                    }
                }



            }
        }

    }


}

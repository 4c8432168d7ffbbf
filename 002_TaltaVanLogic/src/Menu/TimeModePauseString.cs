/*
 * Builds the pause overlay for time mode and either resumes or leaves the paused level. The
 * constructor hooks a keyboard listener and slides the background and a two-button menu in from
 * the left, and AddedToScene adds a touch listener. Each resume path pops this scene so the paused
 * level underneath comes back, and restores the sounds the pause stopped according to the anylazer
 * and who flags of GameIsPausedLayer. The retry and main-menu taps pop first and then replace the
 * scene that has become current, which is the paused level.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using CocosSharp;
using CocosDenshion;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.OS;
using TaltaVan.Logic.StoryMode;

namespace TaltaVan.Logic.Menu
{
	public class TimeModePauseString : CCLayerColor
	{
		protected override void AddedToScene()
		{
			base.AddedToScene();
			// Only touch-end events are handled; a tap resumes the game when it lands in the
			// region checked in OnTouchesEnded.
			var touchListener = new CCEventListenerTouchAllAtOnce
			{
				OnTouchesEnded = OnTouchesEnded
			};
			AddEventListener(touchListener, this);
		}

		private void OnTouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
		{
			// The region spans x 236 to 800 (origin 236 plus width 564) and y 0 to 480, the right
			// part of the 800×480 screen; a tap at x 100 is ignored.
			var rect = new CCRect(236f, 0f, 564f, 480f);

			// Only the first touch is tested, and an empty list does nothing.
			if (touches.Count > 0 && (rect.ContainsPoint(touches[0].Location)))
			{
				Audio.ButtonPress.Play(false);
				// A nonzero anylazer restarts the looping laser buzz when play resumes.
				if (GameIsPausedLayer.anylazer != 0)
				{
					Audio.LazerBzz.Play(true);
				}

				// Level music restarts only when who is 2.
				if (GameIsPausedLayer.who == 2)
				{
					Audio.levelMusic.Play(true);
				}

				this.Window.DefaultDirector.PopScene();
			}
		}

		private void OnKeyPressed(CCEventKeyboard Event)
		{
			// The Back key restarts the level music that the pause stopped, as the touch path does.
			if (Event.KeyboardState.IsKeyDown(CCKeys.Back))
			{
				if (GameIsPausedLayer.who == 2)
				{
					Audio.levelMusic.Play(true);
				}
				this.Window.DefaultDirector.PopScene();
			}
		}

		public TimeModePauseString() : base()
		{
			var evenLst = new CCEventListenerKeyboard();
			evenLst.OnKeyPressed = OnKeyPressed;
			AddEventListener(evenLst, this);

			var label = new CCSprite("TextLevelComplete")
			{
				AnchorPoint = CCPoint.AnchorMiddle,
				Position = new CCPoint(360, 670),
				BlendFunc = CCBlendFunc.NonPremultiplied
			};

			// The background starts 300 units left of the layer origin; the CCMoveBy below shifts
			// it by +300 over 0.2 s, so it ends at x 0.
			var background = new CCSprite("Menu")
			{
				BlendFunc = CCBlendFunc.NonPremultiplied,
				Position = new CCPoint(-300f, 0f),
				AnchorPoint = CCPoint.AnchorLowerLeft
			};

			AddChild(background);
			var menu = new CCMenu();

			var retryBtn = new CCMenuItemImage(
				new CCSprite("RetryButton"),
				new CCSprite("RetryButton"),
				this.Retry_OnButtonTap)
			{
				Position = new CCPoint(-300f, -70f) 
			};

			var toMainMenuBtn = new CCMenuItemImage(
				new CCSprite("MenuButton"),
				new CCSprite("MenuButton"),
				this.ToMainMenu_OnButtonTap)
			{
				Position = new CCPoint(-300f, -250f)
			};

			var backBtn = new CCMenuItemImage(
				new CCSprite("Back"),
				new CCSprite("Back"),
				this.Back_OnButtonTap)
			{
				Position = new CCPoint(0f, -120f),
				Scale = 0.4f
			};

			// The menu starts at (110,400) and ends at (410,400) after its 0.2 s move, which puts
			// retry at (110,330) and main menu at (110,150) in layer space.
			menu.Position = new CCPoint(110, 400);
			menu.AddChild(retryBtn);
			menu.AddChild(toMainMenuBtn);
			this.AddChild(menu);
			// Menu and background use the same 300-unit, 0.2 s slide, so they move in step.
			menu.AddAction(new CCMoveBy(0.2f, new CCPoint(300, 0)), false);
			background.AddAction(new CCMoveBy(0.2f, new CCPoint(300, 0)), false);

			var recordShower = new CCSprite("RecordShower")
			{
				AnchorPoint = CCPoint.AnchorMiddle,
				Position = new CCPoint(450, 739),
			};
			var levelShower = new CCSprite(Sprites.pausemenusheet["LevelShower"])
			{
				AnchorPoint = CCPoint.AnchorMiddle,
				Position = new CCPoint(758, 739)
			};

			// Both sprites drop 300 units over 0.2 s, from y 739 to y 439.
			recordShower.RunAction(new CCMoveBy(0.2f, new CCPoint(0f, -300f)));
			levelShower.RunAction(new CCMoveBy(0.2f, new CCPoint(0f, -300f)));
		}
		
		private void Retry_OnButtonTap(object sender)
		{
			Audio.ButtonPress.Play(false);
			// Id 666 is passed to LevelSelector.getLevelById to build the retry level; this pause
			// scene is popped and the new level replaces the paused one.
			this.Window.DefaultDirector.PopScene();
			this.Window.DefaultDirector.ReplaceScene(LevelSelector.getLevelById(666, this.Window));
		}

		private void ToMainMenu_OnButtonTap(object sender)
		{
			Audio.ButtonPress.Play(false);
			// This pause scene is popped and the paused level is replaced by the main page.
			this.Window.DefaultDirector.PopScene();
			this.Window.DefaultDirector.ReplaceScene(new MainPage(Window));
		}

		private void Back_OnButtonTap(object sender)
		{
			this.Window.DefaultDirector.PopScene();
			// Stops all looping effects before the laser buzz is restarted below, so only the
			// loops chosen here play.
			CCSimpleAudioEngine.SharedEngine.StopAllLoopingEffects();
			if (GameIsPausedLayer.anylazer != 0)
			{
				Audio.LazerBzz.Play(true);
			}

			if (GameIsPausedLayer.who == 2)
			{
				Audio.levelMusic.Play(true);
			}
			
		}
	}
}

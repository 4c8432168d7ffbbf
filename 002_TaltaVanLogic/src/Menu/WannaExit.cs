/*
 * Exit-confirmation scene: WannaExit wraps a WannaExitLayer that shows a menu over a background
 * sprite with Exit and Back labels. The Back label and the Back key pop this scene to return to
 * the previous one, and Exit disposes the application.
 */
using Microsoft.Xna.Framework;
using CocosSharp;
using CocosDenshion;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.OS;

namespace TaltaVan.Logic.Menu
{
	internal class WannaExit : CCScene
	{
		public WannaExit(CCWindow window) : base(window)
		{
			base.AddChild(new WannaExitLayer());
		}
	}

	internal class WannaExitLayer : CCLayerColor
	{
		public WannaExitLayer() : base()
		{
			var evenLst = new CCEventListenerKeyboard();
			evenLst.OnKeyPressed = OnKeyPressed;
			AddEventListener(evenLst, this);

			// This is the centre of the 800×480 design space; the label positions below are
			// offsets from it, so Exit sits at (400,270) and Back at (400,220).
			var menu = new CCMenu()
			{
				Position = new CCPoint(400, 240) 
			};

			menu.AddChild(new CCSprite("LevelBack.png"));

			var exitButton = new CCMenuItemLabelTTF(
				new CCLabelTtf("Exit", "Font50", 50), this.Exit_OnButtonTap)
			{
				Position = new CCPoint(0f, 30f)
			};

			var resumeButton = new CCMenuItemLabelTTF(
				new CCLabelTtf("Back", "MarkerFelt", 22f), this.Back_OnButtonTap)
			{
				Position = new CCPoint(0f, -20f)
			};

			menu.AddChild(resumeButton);
			menu.AddChild(exitButton);
			this.AddChild(menu);
		}

		private void OnKeyPressed(CCEventKeyboard Event)
		{
			if (Event.KeyboardState.IsKeyDown(CCKeys.Back))
			{
				this.Window.DefaultDirector.PopScene();
			}
		}

		private void Back_OnButtonTap(object sender)
		{
			Audio.ButtonPress.Play(false);
			this.Window.DefaultDirector.PopScene();
		}

		private void Exit_OnButtonTap(object sender)
		{
			Audio.ButtonPress.Play(false);
			this.Application.Dispose();
		}
	}
}

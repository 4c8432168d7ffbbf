/*
 * Shows a black, fully opaque loading layer with two spinning squares while a background task
 * caches sprite sheets and, for the level selector, opens sounds. The constructor picks a load
 * method from the WhereToGo value, starts it as a Task and schedules OnStep for every frame.
 * OnStep polls the task and, once it has completed, builds the destination scene and hands it to
 * the window's director. The tag passed in is kept for destinations that need a level or zone
 * value.
 */
#region Using

using System;
using CocosSharp;
using System.Threading.Tasks;
using TaltaVan.Logic;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.Menu;
#endregion

namespace TaltaVan.Logic.Effects
{
	public class Loader : CCLayerColor
	{
		/// <summary>
		/// Background job that runs the load method chosen in the constructor; OnStep checks its
		/// IsCompleted flag on every frame.
		/// </summary>
		Task _loader;
		WhereToGo toGO;
		/// <summary>
		/// Level id passed to LevelSelector.getLevelById for ToSomeLevel, or the value given to the
		/// LevelSelector constructor for ToLevelSelectorNewZone; the other destinations ignore it.
		/// </summary>
		int Tag;
		CCScene scene;
		public Loader(WhereToGo whereToGo,int tag): base ()
		{
			var _spinnerOutter = new CCDrawNode ();
			var _spinnerInner = new CCDrawNode ();
			Tag = tag;
			_spinnerOutter.DrawRect (new CCRect(-50f, -50f, 100f, 100f), new CCColor4B(243, 88, 34));
			_spinnerInner.DrawRect(new CCRect(-25f, -25f, 50f, 50f), CCColor4B.Black);
			_spinnerOutter.AnchorPoint = _spinnerInner.AnchorPoint = CCPoint.AnchorMiddle;
			// Source factor one with one minus source alpha, the blend used for colours that are
			// already multiplied by their alpha.
			_spinnerOutter.BlendFunc = _spinnerInner.BlendFunc  = new CCBlendFunc (CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);
			_spinnerOutter.Position = _spinnerInner.Position = new CCPoint (400f, 240f);
			// The outer square turns -360 degrees every 10 seconds and the inner one +360 every 5,
			// so they spin in opposite directions, the inner twice as fast.
			_spinnerOutter.RunAction (new CCRepeatForever(new CCRotateBy (10, -360)));
			_spinnerInner.RunAction (new CCRepeatForever(new CCRotateBy (5,360)));
			AddChild (_spinnerOutter);
			AddChild (_spinnerInner);
			// LoadLevelSelector stays as the fallback for any value the switch below does not
			// match.
			Action action = LoadLevelSelector;
			toGO = whereToGo;
			switch (whereToGo) {
				case WhereToGo.ToLevelSelector: action = LoadLevelSelector;
					break;
				case WhereToGo.ToSomeLevel: action = LoadSomeLevel;
					break;
				case WhereToGo.ToMainMenu: action = ToMainMenu;
					break;
				case WhereToGo.ToLevelSelectorNewZone: action = LoadLevelSelector;
					break;
			}
			// Sweeps frames nothing uses before the task starts, so the frames the task is about
			// to add are not swept along with them.
			CCSpriteFrameCache.SharedSpriteFrameCache.RemoveUnusedSpriteFrames ();

			_loader = new Task (action);
			_loader.Start ();
			Schedule (OnStep); 
			this.Color = CCColor3B.Black;
			this.Opacity = 255;
		}

		void OnStep (float obj)
		{
			
			// Scene building happens here, after the task has finished, so the sprite frames the
			// new scene uses are already in the cache.
			if (_loader.IsCompleted) {
				System.GC.Collect ();
				switch (toGO) {
					case WhereToGo.ToLevelSelector:	
						Window.DefaultDirector.ReplaceScene (new LevelSelector (Window));
						break;
					case WhereToGo.ToSomeLevel:
						scene = LevelSelector.getLevelById (Tag,Window);
						Window.DefaultDirector.ReplaceScene (scene);
						break;
					case WhereToGo.ToMainMenu:
						scene = new MainPage (Window);
						Window.DefaultDirector.ReplaceScene	(scene);
						break;
					case WhereToGo.ToLevelSelectorNewZone:
						Window.DefaultDirector.ReplaceScene (new LevelSelector (Window, true, Tag));
						break;
				}

			}
		}

		public void LoadLevelSelector()
		{
			var folder = "sounds/";
			Audio.SpotlightOn.Open (folder + "LevelObjects/spotlight_on.wav",2);
			Audio.LevelSelectorScroll.Open (folder + "Others/Level_Selector_Scroll.wav",2);
			CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/Interface.plist");
			CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/Fullscreen.plist");
		}

		public void LoadSomeLevel ()
		{
			CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/Interface.plist");
			CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/LevelObjects.plist");
			// Extra sheets depend on the selected zone: 0 tutorial, 1 Zone2Sheet, 2 decorations, 3
			// and 4 laser zone plus decorations; 5 and any other value add nothing.
			switch (GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer) {
				case 0:
					CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/Tutorial.plist");
					break;
				case 1:
					CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/Zone2Sheet.plist", "images/SpriteSheets/Zone2Sheet.xnb");
					break;
				case 2:
					CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/Decorations.plist", "images/SpriteSheets/Decorations.xnb");
					break;
				case 3:
					CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/LaserZone.plist", "images/SpriteSheets/LaserZone.xnb");
					CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/Decorations.plist", "images/SpriteSheets/Decorations.xnb");
					break;
				case 4:
					CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/LaserZone.plist", "images/SpriteSheets/LaserZone.xnb");
					CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/Decorations.plist", "images/SpriteSheets/Decorations.xnb");
					break;
				case 5:
					break;
			}

			System.GC.Collect ();
		}

		public void ToMainMenu()
		{
			CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/Interface.plist");
			CCSpriteFrameCache.SharedSpriteFrameCache.AddSpriteFrames ("images/SpriteSheets/MenuSheet.plist");
		}
	}
}

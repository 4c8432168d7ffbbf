/*
 * Runs one playable level: a Box2D world with zero gravity drives the balls, and the player draws
 * lines of dots by touch. AddAll must be called once the lists, LevelTag and Statistics are
 * filled; it styles the level, adds every node and shows an animated pre-level panel with the
 * saved records. Tapping play in StoryMode_OnButtonTap builds the physics bodies, registers the
 * drawing touch listener and schedules OnStep and TimeKeeper. OnStep moves each node to follow its
 * body, runs object and modifier checks per ball, and starts the ending sequence when a ball
 * reaches the SaveZone. The pause paths snapshot the current frame into a render texture and push
 * a pause scene.
 */
using CocosDenshion;
using CocosSharp;
using System;
using System.Collections.Generic;
using Box2D.Dynamics;
using Box2D.Collision;
using Box2D.Collision.Shapes;
using Box2D.Common;
using Android;
using TaltaVan.Logic.Effects;
using TaltaVan.Logic.Walls;
using TaltaVan.Logic.Menu;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.LevelObjects;
using Microsoft.Xna.Framework.Input;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.StoryMode.Levels;





namespace TaltaVan.Logic
{
	public class Level : CCLayerColor
		
	{
		/// <summary>
		/// One-based position of LevelTag counted across all zones in order, set in AddAll; it is
		/// static, so if the tag is not found it keeps the previous level's value.
		/// </summary>
		public static int numberoflevel = 1;
		/// <summary>
		/// Static flag set to true when play is tapped; nothing in this class sets it back to
		/// false.
		/// </summary>
		public static bool LetItGo = false;
		public CCScene scene;
		private CCMenu PreLoad;
		/// <summary>
		/// Collects the dots of the line being drawn; it is built on the same world as the level so
		/// its bodies collide with the balls.
		/// </summary>
		public DotsController dotsController;
		/// <summary>
		/// Drawing listener, created in the constructor but only registered when play is tapped, so
		/// no line can be drawn on the pre-level screen.
		/// </summary>
		CCEventListenerTouchAllAtOnce touchListener;
		CCEventListenerTouchAllAtOnce touchListenerForLook;

		/// <summary>
		/// Render texture for the drawn line; it stays null until play is tapped, which is why
		/// KillLine and TouchesEnded check for null.
		/// </summary>
		RenderTextureSave dotsvisual;

		public b2World _world;
		/// <summary>
		/// Pixels per Box2D meter: a body at (10, 5) meters is drawn at (320, 160), and the 800 by
		/// 480 screen becomes a 25 by 15 meter box.
		/// </summary>
		private float PTM_Ratio = 32f;
		
		private CCPoint lastposition;
		private CCPoint curposition;
		public static bool ispaused = false;

		/// <summary>
		/// One shared draw node that all non-toggle walls draw into in AddAll; it is added last so
		/// it sits above the walls added before it.
		/// </summary>
		public CCDrawNode StaticBorderDraw = new CCDrawNode();//statick objects to draw
		private CCSize winSize = new CCSize(800, 480);
		private bool h = true;

		/// <summary>
		/// Balls are added at z 1; OnStep walks this list each frame for deaths, the save zone and
		/// collisions.
		/// </summary>
		public List<Ball> Balls = new List<Ball>(); //list of balls
		public List<Wall> BorderList = new List<Wall>();//list of border
		public List<LevelObject> LevelObjects = new List<LevelObject>();//list of all objects
		public List<CCNode> Decorations = new List<CCNode>();
		public List<Modificator> Modificators = new List<Modificator>();

		/// <summary>
		/// Key for the zone level lists and LevelResults; the value 666 sends every pause path to
		/// TimeModePause instead of GameIsPaused.
		/// </summary>
		public int LevelTag {
			get;
			set;
		}
		public EduNode eduNode;
		//wall fill color
		protected CCColor4B WallFillColor = new CCColor4B(133, 136, 176, 200);
		//wall border color
		protected CCColor4B WallBorderColor = CCColor4B.Black;
		//wall border width
		private float borderWidth = 1;

		b2Body _groundBody;		
		b2Fixture _bottomFixture;

		b2Body _paddleBody;
		b2Fixture _paddleFixture;
		
		CCMenuItemImage playprelevel;
		CCMenuItemImage AllPerks;
		CCSprite Slideprelevel;
		CCSprite Perks;
		CCSprite Perks1;
		CCSprite Perks2;
		CCSprite Perks3;
		CCMenu PreLoad1;
		bool move = false;
		CCSprite playS;
		CCSprite playWord;
		private CCMenu preLevelMenu;
		CCLabelTtf DeathesString;
		CCLabelTtf TimeRecord;
		CCLabelTtf TimeString;
		CCSprite levelbuttonbg;
		CCSprite leveltable;
		CCSprite worldlevel;
		CCLabelTtf LevelNumber;
		CCLabelTtf LevelName;
		CCLabelTtf HitsRecord;
		CCLabelTtf HitsString;
		CCLabelTtf DeathsRecord;
		bool levelstarted = false;
		/// <summary>
		/// Set once a ball enters the save zone; from then on the physics step, touches and the
		/// gamepad pause are ignored, and the ending cannot start twice.
		/// </summary>
		bool isEndingAnimationRunning = false;
		/// <summary>
		/// Flash node added over the level during the ending, before the result screen appears.
		/// </summary>
		public BackgroundFlash bf = new BackgroundFlash();
		public CCNode BackLayer {
			get;
			set;
		}

		public CCLayer FrontLayer {
			get;
			set;
		}

		/// <summary>
		/// Optional goal circle; OnStep and AddAll skip it when it is null.
		/// </summary>
		public SaveZone SaveZone {
			get;
			set;
		}

		/// <summary>
		/// Per-run counters read in AddAll and updated by TimeKeeper and TouchesEnded; AddAll needs
		/// it set, and TimeKeeper stops itself when it is null.
		/// </summary>
		public SMLevelStatistics Statistics { 
			get; set; 
		}

		/// <summary>
		/// Location of the last dot added, used by TouchesMoved to measure the distance to the
		/// finger.
		/// </summary>
		CCPoint prevLoc;
		static CCMenuItemImage Showprelevel;

		/// <summary>
		/// Must run before the walls are drawn, because DrawWall uses the width and colors set
		/// here. Zone 0 keeps the default fill and changes only the border; zones 1 to 5 draw
		/// borderless walls in a single fill color. Zone 3, zone 4 and the default case also add a
		/// lighting layer at z 1. The catch block repeats the default styling, so a failure reading
		/// the zone settings still gives a styled level.
		/// </summary>
		public void SetBackgroundAndStyle() {
			try {
				switch (GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer) {
					default:
						AddChild (DinamicBackground.MineLazerZone);
						borderWidth = 0;	
						WallFillColor = new CCColor4B(58,58,60);
						WallBorderColor = WallFillColor;
						AddChild (DinamicBackground.BlackingLight, 1 );
						break;
					case 0:
						AddChild (DinamicBackground.Zone2Back, -1);
						borderWidth = 1;	
						WallBorderColor= new CCColor4B (58, 58, 60);
						break;
					case 1:
						AddChild (DinamicBackground.Zone2Back, -1);
						borderWidth = 0;	
						WallFillColor= new CCColor4B(58,58,60);
						WallBorderColor = WallFillColor;
						break;
					case 2:
						AddChild (DinamicBackground.MineZone, -1);
						borderWidth = 0;	
						WallFillColor = new CCColor4B (63, 61, 38);
						WallBorderColor = WallFillColor;
						break;
					case 3:
						AddChild (DinamicBackground.LazerZone1, -1);
						borderWidth = 0;	
						WallFillColor = new CCColor4B (58, 58, 60);
						WallBorderColor = WallFillColor;
						AddChild (DinamicBackground.BlackingLight, 1);
						break;
					case 4:
						AddChild (DinamicBackground.MineLazerZone, -1);
						borderWidth = 0;	
						WallFillColor = new CCColor4B (58,58,60);
						WallBorderColor = WallFillColor;
						AddChild (DinamicBackground.BlackingLight, 1);
						break;
					case 5:
						AddChild (DinamicBackground.HardcoreZone, -1);
						borderWidth = 0;	
						WallFillColor = new CCColor4B (58,58,60);
						WallBorderColor = WallFillColor;
						break;

				}
			} catch {
				AddChild(DinamicBackground.MineLazerZone);
				borderWidth = 0;
				WallFillColor = new CCColor4B (58,58,60);
				WallBorderColor = WallFillColor;
				AddChild ( DinamicBackground.BlackingLight, 1);
			}
		}

		/// <summary>
		/// Resets the static counters shared with other classes for the new level. It creates the
		/// zero-gravity world before the dots controller, which needs it, and gives the contact
		/// listener this level so collisions can reach it.
		/// </summary>
		public Level() : base ()
		{
			GameIsPausedLayer.anylazer = 0;
			MusicNode.COLLISION_PERFORMING_COUNT = 0;
			scene = Scene;
			CCEventListenerKeyboard listenerr = new CCEventListenerKeyboard ();
			listenerr.OnKeyPressed = OnKeyPressed;
			AddEventListener (listenerr, this);
			Audio.lazerplay = false;

			touchListener = new CCEventListenerTouchAllAtOnce ();
			touchListener.OnTouchesBegan = TouchesBegan;
			touchListener.OnTouchesEnded = TouchesEnded;
			touchListener.OnTouchesMoved = TouchesMoved;

			_world = new b2World (new b2Vec2 (0.0f, 0.0f));
			dotsController = new DotsController (_world);
			_world.SetContactListener (new MyContactListener (this));
		}

		public bool isPaused {
			get;
			set;
		}

		/// <summary>
		/// On the Back key the layer is drawn into a cleared render texture and passed to the
		/// pushed pause scene as its backdrop; LevelTag picks which pause scene is used.
		/// </summary>
		private void OnKeyPressed(CCEventKeyboard Event)
		{

			if (Event.KeyboardState.IsKeyDown (CCKeys.Back))
			{
				Audio.ButtonPress.Play(false);

				var visibleSize = this.Layer.VisibleBoundsWorldspace.Size;
				CCRenderTexture renderTarget = new CCRenderTexture (visibleSize, visibleSize);
				renderTarget.Clear (0.0f, 0.0f, 0.0f, 0.0f); 
				renderTarget.Begin ();
				this.Visit ();
				renderTarget.End ();


				if (LevelTag != 666) {
					Window.DefaultDirector.PushScene(new GameIsPaused(Window, LevelTag, this, renderTarget));
				} else {
					Window.DefaultDirector.PushScene(new TimeModePause(Window, renderTarget));
				}
			}
		}

		/// <summary>
		/// The order matters: styling first, so walls draw with the right colors, then the level
		/// number lookup, then the walls, objects, modifiers, decorations, save zone and draw node,
		/// and last the pre-level panel.
		/// </summary>
		public void AddAll ()
		{			
			SetBackgroundAndStyle ();
			foreach (var e in Balls) {
				AddChild (e, 1);
			} 
			// Counts levels across zones until LevelTag is found; with zones [10, 11, 12] and [20,
			// 21], tag 20 is reached after i rises to 4, so numberoflevel becomes 4.
			int i = 1;
			bool contin = false;
			foreach (ZoneInfo zoneinfo in GlobalGameSettings.currentSettings.SharedZoneDirector.Zones)
			{
				foreach (int level in zoneinfo.ZoneLevels)
				{
					if (level == LevelTag) {
						numberoflevel = i;
						contin = true;
						break;
					}
					i++;
				}
				if (contin) {
					break;
				}
			}




				// Every wall is added as a child, but toggle walls are left out of the shared
				// static drawing.
				foreach (var wall in BorderList) {
					AddChild (wall);
					if (!(wall is ToggleWall)) {
						wall.DrawWall (StaticBorderDraw, WallFillColor, WallBorderColor, borderWidth);
					}
				}

				foreach (LevelObject obj in LevelObjects) {
					AddChild (obj);
				}

				foreach (Modificator mod in Modificators) {
					AddChild (mod);
				}

				foreach (CCNode dec in Decorations) {
					AddChild (dec);
				}
			

				


				if (SaveZone != null) {
					AddChild (SaveZone);
				}

				AddChild (StaticBorderDraw);
			worldlevel = new CCSprite ("WordLevel.png");
			worldlevel.Position = new CCPoint (180, 351);
				touchListenerForLook = new CCEventListenerTouchAllAtOnce ();
				touchListenerForLook.OnTouchesBegan = TouchesBeganForLook;
				touchListenerForLook.OnTouchesEnded = TouchesEndedForLook;
				touchListenerForLook.OnTouchesMoved = TouchesMovedForLook;
		
					CCSprite playbutton = new CCSprite ("PlayButton.png");
					// Premultiplied-alpha blending for the rotating play sprite.
					playbutton.BlendFunc = new CCBlendFunc (CCOGLES.GL_ONE, CCOGLES.GL_ONE_MINUS_SRC_ALPHA);
					playprelevel = new CCMenuItemImage (playbutton, playbutton, StoryMode_OnButtonTap);
					playprelevel.Position = new CCPoint (200, -60);
					// Turns the play button by -180 degrees every 70 seconds, forever.
					playprelevel.RunAction (new CCRepeatForever (new CCRotateBy (70, -180)));
					playS = new CCSprite ("PlaySymbol.png");

					playS.Position = new CCPoint (610, 197);

					playWord = new CCSprite ("PlayWord.png");
					playWord.Position = new CCPoint (600, 122);

					// The score panel is a tappable item; it also gets the look listener, whose
					// touch end can bring the faded panel back.
					Showprelevel = new CCMenuItemImage (new CCSprite ("ScorePanel.png"), new CCSprite ("ScorePanel.png"), Showprelevel_OnButtonTap);
					Showprelevel.Position = new CCPoint (-150, -60);
					Showprelevel.Scale = 1.5f;
					Showprelevel.AddEventListener (touchListenerForLook);


					// Builds minutes, a colon, a zero pad when the seconds are below 10, then the
					// seconds; an integer count of 125 gives 2:05.
					string time = "";
					time += Statistics.currentTime / 60;
					time += ":";
					if (Statistics.currentTime % 60 < 10) {
						time += "0";
					}
					time += Statistics.currentTime % 60;

						{
						TimeString = new CCLabelTtf (time, "Font50", 50);
						TimeString.AnchorPoint = CCPoint.AnchorMiddle;
						TimeString.Position = new CCPoint (380, 180) + new CCPoint (0, 70f);
						TimeString.Color = new CCColor3B (225, 225, 225);
						TimeString.Scale = 0.8f;
						}

						{
						TimeRecord = new CCLabelTtf ("Your best time: "+time, "Font50", 50);
						TimeRecord.AnchorPoint = new CCPoint (0,0.5f);
						TimeRecord.Position = new CCPoint (200, 200);
						TimeRecord.Color = new CCColor3B (225, 225, 225);
						TimeRecord.Scale = 0.3f;

						}

						{
						DeathesString = new CCLabelTtf (string.Format ("Minimum deaths: {0}", Statistics.currentDeathes), "Font50", 50);
						DeathesString.AnchorPoint = new CCPoint (0,0.5f);
						DeathesString.Position = new CCPoint (380, 105f);
						DeathesString.Color = new CCColor3B (225, 225, 225);
						DeathesString.Scale = 0.3f;
						}

						{
						DeathsRecord = new CCLabelTtf (string.Format ("Minimum deaths: {0}", Statistics.currentDeathes), "Font50", 50);
						DeathsRecord.AnchorPoint = new CCPoint(0,0.5f);
						// The record labels are stacked 25 units apart below TimeRecord, so moving
						// TimeRecord moves the whole column.
						DeathsRecord.Position = TimeRecord.Position - new CCPoint(0,25f);
						DeathsRecord.Color = new CCColor3B (225, 225, 225);
						DeathsRecord.Scale = 0.3f;
						}
						
						{
						HitsString = new CCLabelTtf (string.Format("Hits: {0}", Statistics.MinTouches), "Font", 22);
						HitsString.AnchorPoint = CCPoint.AnchorMiddle;
						HitsString.Position = DeathesString.Position + new CCPoint(100, 0);
						HitsString.Color = new CCColor3B (225, 225, 225);
						HitsString.Scale = 0.3f;
						}

						{
						HitsRecord = new CCLabelTtf (string.Format("Minimum lines: {0}", Statistics.MinTouches), "Font50", 50);
						HitsRecord.AnchorPoint = new CCPoint(0,0.5f);
						HitsRecord.Position = DeathsRecord.Position - new CCPoint(0,25f);
						HitsRecord.Color = new CCColor3B (225, 225, 225);
						HitsRecord.Scale = 0.3f;
						}


						{
						levelbuttonbg = new CCSprite("RecBlack.png");
						levelbuttonbg.Position = new CCPoint (400,360); 
						AddChild (levelbuttonbg);
						// The backdrop behind the level number turns 180 degrees every 50 seconds.
						levelbuttonbg.RunAction (new CCRepeatForever (new CCRotateBy (50, 180)));
						}
						{

						// The level number is rendered at size 250 and scaled down to 0.2, or to
						// 0.16 when either condition below holds.
						LevelNumber = new CCLabelTtf (numberoflevel.ToString(), "FontLarge", 250);
						LevelNumber.AnchorPoint = CCPoint.AnchorMiddle;
						LevelNumber.Position = new CCPoint(400,350);
						LevelNumber.Scale = 0.2f;
						if (GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer + 1 > 0 || GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZone.SelectedLevel (LevelTag)+1 > 9) {
							LevelNumber.Scale = 0.16f;
						}
						
					}


						// When this level has saved results, the record labels are rewritten with
						// the stored minimum time, deaths and lines instead of the current run's
						// values.
						if (GlobalGameSettings.currentSettings.LevelResults.ContainsKey (LevelTag)) {
							StoryModeLevelResults MinRes = GlobalGameSettings.currentSettings.LevelResults [LevelTag];

							//BestTimes part
							if (Statistics.currentTime < MinRes.MinTime) {

								TimeString.Color = new CCColor3B (225, 225, 225);

							}
						string rez = "";
							rez += MinRes.MinTime / 60;
							rez += ":";
							if (MinRes.MinTime % 60 < 10) {
								rez += "0";
							}
							rez += MinRes.MinTime % 60;
						TimeRecord.Text = "Your best time: "+rez;
						if (Statistics.currentDeathes < MinRes.MinDeathes) {

								DeathesString.Color = new CCColor3B (225, 225, 225);

							}
						DeathsRecord.Text = "Minimum deathes: "+MinRes.MinDeathes;

						if (Statistics.MinTouches < MinRes.MinTouches) {

								HitsString.Color = new CCColor3B (225, 225, 225);

							}
						HitsRecord.Text = "Minimum lines: "+MinRes.MinTouches;
							//----------------------------------END-OF-BestTimes

						}

						playprelevel.ZoomBehaviorOnTouch = false;
						Showprelevel.ZoomBehaviorOnTouch = false;
						// Each panel element is moved off screen, then a 0.5 second CCMoveTo takes
						// it back to its stored position. Most come up from 480 below; the level
						// number and its backdrop subtract a negative offset, so they drop from
						// 480 above. The world-level label and the play items slide in from the
						// right.
						Showprelevel.AddAction (new CCFadeTo (0.3f, 255));
						CCPoint PosOF2 = Showprelevel.Position;
						Showprelevel.Position -= new CCPoint (0, 480);
						Showprelevel.RunAction (new CCMoveTo (0.5f, PosOF2));


						TimeString.AddAction (new CCFadeIn (0.3f));
						PosOF2 = TimeString.Position;
						TimeString.Position -= new CCPoint (0, 480);
						TimeString.RunAction (new CCMoveTo (0.5f, PosOF2));

						TimeRecord.AddAction (new CCFadeIn (0.3f));
						PosOF2 = TimeRecord.Position;
						TimeRecord.Position -= new CCPoint (0, 480);
						TimeRecord.RunAction (new CCMoveTo (0.5f, PosOF2));

						DeathesString.AddAction (new CCFadeIn (0.3f));
						PosOF2 = DeathesString.Position;
						DeathesString.Position -= new CCPoint (0, 480);
						DeathesString.RunAction (new CCMoveTo (0.5f, PosOF2));

						HitsString.AddAction (new CCFadeIn (0.3f));
						PosOF2 = HitsString.Position;
						HitsString.Position -= new CCPoint (0, 480);
						HitsString.RunAction (new CCMoveTo (0.5f, PosOF2));

						HitsRecord.AddAction (new CCFadeIn (0.3f));
						PosOF2 = HitsRecord.Position;
						HitsRecord.Position -= new CCPoint (0, 480);
						HitsRecord.RunAction (new CCMoveTo (0.5f, PosOF2));

						DeathsRecord.AddAction (new CCFadeIn (0.3f));
						PosOF2 = DeathsRecord.Position;
						DeathsRecord.Position -= new CCPoint (0, 480);
						DeathsRecord.RunAction (new CCMoveTo (0.5f, PosOF2));

						worldlevel.AddAction (new CCFadeIn (0.3f));
						PosOF2 = worldlevel.Position;
						worldlevel.Position -= new CCPoint (0 - 600, 0);
						worldlevel.RunAction (new CCMoveTo (0.5f, PosOF2));

						LevelNumber.AddAction (new CCFadeIn (0.3f));
						PosOF2 = LevelNumber.Position;
						LevelNumber.Position -= new CCPoint (0, - 480);
						LevelNumber.RunAction (new CCMoveTo (0.5f, PosOF2));

						levelbuttonbg.AddAction (new CCFadeIn (0.3f));
						PosOF2 = levelbuttonbg.Position;
						levelbuttonbg.Position -= new CCPoint (0, - 480);
						levelbuttonbg.RunAction (new CCMoveTo (0.5f, PosOF2));

						playWord.AddAction (new CCFadeIn (0.3f));
						PosOF2 = playWord.Position;
						playWord.Position -= new CCPoint (0-480, 0);
						playWord.RunAction (new CCMoveTo (0.5f, PosOF2));

						playS.AddAction (new CCFadeIn (0.3f));
						PosOF2 = playS.Position;
						playS.Position -= new CCPoint (0 - 480, 0);
						playS.RunAction (new CCMoveTo (0.5f, PosOF2));

						playprelevel.AddAction (new CCFadeIn (0.3f));
						PosOF2 = playprelevel.Position;
						playprelevel.Position -= new CCPoint (0 - 480, 0);
						playprelevel.RunAction (new CCMoveTo (0.5f, PosOF2));





						// Only the play button and the score panel are tappable menu items; the
						// labels are separate children.
						preLevelMenu = new CCMenu ();
						preLevelMenu.AddChild (playprelevel, 1, 0);
						preLevelMenu.AddChild (Showprelevel, 1, 0);
						AddChild (preLevelMenu, 1);

						AddChild (worldlevel, 1);
						AddChild (TimeRecord, 1);
						AddChild (HitsRecord, 1);
						AddChild (DeathsRecord, 1);
						AddChild (LevelNumber, 1);
						AddChild (playS, 1);
						AddChild (playWord, 1);



						CCSprite s = null;
						float w = 0;
						float h = 0;
						// For zone 3 and up, each ball gets a shine sprite behind it (z -1),
						// scaled to 1.4 times the ball's diameter: radius 10 with a 56-wide
						// texture gives a scale of 28 / 56 = 0.5.
						if (GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer >= 3) {
							foreach (Ball e in Balls) {
								s = new CCSprite ("BallShine.png");
								w = s.ContentSize.Width;
								h = s.ContentSize.Height;

								s.ScaleX = (2*(1.4f*e.Radius) / w);
								s.ScaleY = (2*(1.4f*e.Radius) / h);

								e.AddChild (s, -1);
							}


						}

		}

		private void TouchesBeganForLook (List<CCTouch> touches, CCEvent touchEvent)
		{
		}


		/// <summary>
		/// Runs the base disposal and then stops the finalizer for this instance.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			base.Dispose (disposing);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Fades the panel back in only when it is fully hidden and play has not been tapped, so
		/// touches after the start do not bring it back.
		/// </summary>
		private void TouchesEndedForLook (List<CCTouch> touches, CCEvent touchEvent)
		{
			if (preLevelMenu.Opacity == 0 && !levelstarted) {
				preLevelMenu.AddAction (new CCFadeIn (0.3f));
				playS.AddAction (new CCFadeIn (0.3f));
				TimeString.AddAction (new CCFadeIn (0.3f));
				TimeRecord.AddAction (new CCFadeIn (0.3f));
				DeathesString.AddAction (new CCFadeIn (0.3f));
				HitsString.AddAction (new CCFadeIn (0.3f));
				HitsRecord.AddAction (new CCFadeIn (0.3f));
				DeathsRecord.AddAction (new CCFadeIn (0.3f));
				LevelNumber.AddAction (new CCFadeIn (0.3f));
				worldlevel.AddAction (new CCFadeIn (0.3f));
				levelbuttonbg.AddAction (new CCFadeIn (0.3f));
				playWord.AddAction (new CCFadeIn (0.3f));
			}
		}

		private void TouchesMovedForLook (List<CCTouch> touches, CCEvent touchEvent)
		{
		}

		/// <summary>
		/// Toggles the panel: at full opacity it fades out, and at any other opacity, including
		/// mid-fade, it fades in.
		/// </summary>
		private void Showprelevel_OnButtonTap(object obj) 
		{
			if (preLevelMenu.Opacity == 255) {
				preLevelMenu.AddAction (new CCFadeOut (0.3f));
				playS.AddAction (new CCFadeOut (0.3f));
				TimeString.AddAction (new CCFadeOut (0.3f));
				TimeRecord.AddAction (new CCFadeOut (0.3f));
				DeathesString.AddAction (new CCFadeOut (0.3f));
				HitsString.AddAction (new CCFadeOut (0.3f));
				HitsRecord.AddAction (new CCFadeOut (0.3f));
				DeathsRecord.AddAction (new CCFadeOut (0.3f));
				LevelNumber.AddAction (new CCFadeOut (0.3f));
				worldlevel.AddAction (new CCFadeOut (0.3f));
				levelbuttonbg.AddAction (new CCFadeOut (0.3f));
				playWord.AddAction (new CCFadeOut (0.3f));
			} else {
				preLevelMenu.AddAction (new CCFadeIn (0.3f));
				playS.AddAction (new CCFadeIn (0.3f));
				TimeString.AddAction (new CCFadeIn (0.3f));
				TimeRecord.AddAction (new CCFadeIn (0.3f));
				DeathesString.AddAction (new CCFadeIn (0.3f));
				HitsString.AddAction (new CCFadeIn (0.3f));
				HitsRecord.AddAction (new CCFadeIn (0.3f));
				DeathsRecord.AddAction (new CCFadeIn (0.3f));
				LevelNumber.AddAction (new CCFadeIn (0.3f));
				worldlevel.AddAction (new CCFadeIn (0.3f));
				levelbuttonbg.AddAction (new CCFadeIn (0.3f));
				playWord.AddAction (new CCFadeIn (0.3f));
			}
		}
		private void AllPerks_OnButtonTap(object obj) 
		{
				
		}
		private void Slideprelevel_OnButtonTap(object obj) 
		{
				
		}


		/// <summary>
		/// Starts the level. It adds the dots controller and the line texture, creates the physics
		/// bodies, then schedules OnStep every frame and TimeKeeper every second.
		/// CreatePhisycsBodies must run before the first OnStep, which steps the world.
		/// </summary>
		void StoryMode_OnButtonTap(object obj) {
			LetItGo = true;
			if (eduNode != null) {
				eduNode.Run ();
			}
			foreach (LevelObject levelObject in LevelObjects) {
				// Every HeavyMine in the level is started when play is tapped.
				if (levelObject is HeavyMine) {
					(levelObject as HeavyMine).Run ();
				}
			}
			if (LevelTag == 1) {
				Level2.Run ();
			}
			AddChild (dotsController);
			dotsvisual = new RenderTextureSave ();
			AddChild (dotsvisual, 1);
			CreatePhisycsBodies();
			Schedule(OnStep);
			Schedule (TimeKeeper, 1);
			preLevelMenu.AddAction (new CCFadeOut (0.3f));
			worldlevel.AddAction (new CCFadeOut (0.3f));
			levelbuttonbg.AddAction (new CCFadeOut (0.3f));
			playprelevel.AddAction (new CCFadeOut (0.3f));
			playS.AddAction (new CCFadeOut (0.3f));
			TimeString.AddAction (new CCFadeOut (0.3f));
			TimeRecord.AddAction (new CCFadeOut (0.3f));
			DeathesString.AddAction (new CCFadeOut (0.3f));
			HitsString.AddAction (new CCFadeOut (0.3f));
			HitsRecord.AddAction (new CCFadeOut (0.3f));
			DeathsRecord.AddAction (new CCFadeOut (0.3f));
			Showprelevel.AddAction (new CCFadeOut (0.3f));
			playWord.AddAction (new CCFadeOut (0.3f));
			LevelNumber.AddAction (new CCFadeOut (0.3f));
			levelstarted = true;

			// Moving to the current position is a 0.3 second no-op that acts as a delay, so the
			// menus are removed only after their fades finish.
			AddAction (new CCSequence (new CCMoveTo (0.3f, Position), new CCCallFunc (() => {
				RemovePreLevelMenus ();
			})));
			// Touches only start drawing lines from this point on.
			AddEventListener(touchListener, this);
			Audio.PlayPreLevel.Play (false);


		}
		/// <summary>
		/// Removes the pre-level menus with cleanup, which also stops their running actions.
		/// </summary>
		private void RemovePreLevelMenus() {

			RemoveChild (PreLoad, true);
			RemoveChild (preLevelMenu,true);
			RemoveChild (PreLoad1, true);
		}
		/// <summary>
		/// Adds one second to the run and to the global total on each tick; if Statistics is null
		/// it unschedules itself, so nothing is counted.
		/// </summary>
		private void TimeKeeper(float obj)
		{
			if (Statistics != null) {
				Statistics.currentTime += 1;
				GlobalGameSettings.currentSettings.TotalTime += 1;
			} else {
				Unschedule(TimeKeeper);
			}
		}

		/// <summary>
		/// Same snapshot and pause routing as the Back key, with antialiasing turned on for the
		/// captured texture.
		/// </summary>
		public void GameMenu_OnButtonTap(object sender) {
			Audio.ButtonPress.Play (false);
			var visibleSize = this.Layer.VisibleBoundsWorldspace.Size;
			CCRenderTexture renderTarget = new CCRenderTexture (visibleSize, visibleSize);
			renderTarget.Clear(0.0f, 0.0f, 0.0f, 0.0f); 
			renderTarget.Begin ();
			this.Visit ();
			renderTarget.End();
			renderTarget.Texture.IsAntialiased = true;

			if (LevelTag != 666) {
				Window.DefaultDirector.PushScene(new GameIsPaused(Window, LevelTag, this, renderTarget));
			} else {
				Window.DefaultDirector.PushScene(new TimeModePause(Window, renderTarget));
			}
		}

		private void play(object g)
		{
			
		}

		/// <summary>
		/// Builds one static body with four edges around the 25 by 15 meter screen (bottom, left,
		/// top, right) and then asks each wall to add its own body. In this class it is called only
		/// from StoryMode_OnButtonTap; a second call would add a second set of edges.
		/// </summary>
		public void CreatePhisycsBodies()
		{
			// Define the ground body.
			b2BodyDef groundBodyDef = new b2BodyDef();
			groundBodyDef.position = new b2Vec2(0, 0);
			_groundBody = _world.CreateBody(groundBodyDef);



			b2EdgeShape groundBox = new b2EdgeShape();
			b2FixtureDef fixtureDef = new b2FixtureDef();
			fixtureDef.shape = groundBox;

			// Bottom
			groundBox.Set (new b2Vec2 (0, 0), 
				new b2Vec2 (new CCSize (800, 480).Width / PTM_Ratio, 0));
			_bottomFixture = _groundBody.CreateFixture(fixtureDef);          

			// Left edge, from the origin up to 15 meters.
			groundBox.Set (b2Vec2.Zero, 
				new b2Vec2 (0, new CCSize (800, 480).Height / PTM_Ratio));
			_groundBody.CreateFixture (fixtureDef);
			// Top
			groundBox.Set (new b2Vec2 (0, new CCSize (800, 480).Height / PTM_Ratio), 
				new b2Vec2 (new CCSize (800, 480).Width / PTM_Ratio, new CCSize (800, 480).Height / PTM_Ratio));
			_bottomFixture = _groundBody.CreateFixture(fixtureDef);

			// Right
			groundBox.Set (new b2Vec2 (new CCSize (800, 480).Width / PTM_Ratio, new CCSize (800, 480).Height / PTM_Ratio), 
				new b2Vec2 (new CCSize (800, 480).Width / PTM_Ratio, 0));
			_bottomFixture = _groundBody.CreateFixture(fixtureDef);


			foreach (var wall in BorderList) {
				wall.CreatePhisBody (_world);
			}
		}

		/// <summary>
		/// Resets level objects and modifiers; balls, walls and the drawn line are not touched
		/// here.
		/// </summary>
		public virtual void Reset() {
			foreach (var obj in LevelObjects) {
				obj.Reset ();
			}
			foreach (var mod in Modificators) {
				mod.Reset ();
			}
		}

	/// <summary>
	/// Maps the zone to a ball frame: zone 0 gives Ball-1, zone 1 gives Ball-2, zones 2 to 5 give
	/// Ball-3, and any other value keeps 1. The frame is read from the shared sprite frame cache.
	/// </summary>
	public CCSpriteFrame GetBallForZone {

		get {
			
				string ball = "Ball-";
				int GottaPick = 1;
				switch (GlobalGameSettings.currentSettings.SharedZoneDirector.SelectedZonePointer) {
				case 0:
					GottaPick = 1;
					break;
				case 1:
					GottaPick = 2;
					break;
				case 2:
					GottaPick = 3;
					break;
				case 3:
					GottaPick = 3;
					break;
				case 4:
					GottaPick = 3;
					break;
					case 5:
						GottaPick = 3;
						break;
				}
				ball += GottaPick;

				return CCSpriteFrameCache.SharedSpriteFrameCache[ball+".png"];

			}
	}
	/// <summary>
	/// Runs every frame after play is tapped. The gamepad Back button pauses as the Back key does,
	/// unless the ending is playing.
	/// </summary>
	public void OnStep(float dt)
	{
			if (Microsoft.Xna.Framework.Input.GamePad.GetState(Microsoft.Xna.Framework.PlayerIndex.One).Buttons.Back == Microsoft.Xna.Framework.Input.ButtonState.Pressed && !isEndingAnimationRunning)
			{
				Audio.ButtonPress.Play(false);

				var visibleSize = this.Layer.VisibleBoundsWorldspace.Size;
				CCRenderTexture renderTarget = new CCRenderTexture(visibleSize, visibleSize);
				renderTarget.Clear(0.0f, 0.0f, 0.0f, 0.0f);
				renderTarget.Begin();
				this.Visit();
				renderTarget.End();

				if (LevelTag != 666)
				{
					Window.DefaultDirector.PushScene(new GameIsPaused(Window, LevelTag, this, renderTarget));
				}
				else {
					Window.DefaultDirector.PushScene(new TimeModePause(Window, renderTarget));
				}
			}
			for (int i = 0; i < Balls.Count; i++)
			{
				Ball ball = Balls[i];


				// When any ball is dead and its death animation flag is set, every ball is
				// returned to its default state, not only that one.
				if (ball.isDead && ball.AnimOfDead)
				{
					for (int k = 0; k < Balls.Count; k++)
					{
						Balls[k].ToDefault();

					}
				}

				// A ball counts as inside the save zone when the centre distance is less than the
				// sum of the radii: radius 10 and zone radius 30 at distance 35 triggers, at 40 it
				// does not.
				if (SaveZone != null && SaveZone.Active && CCPoint.Distance(ball.Position, SaveZone.Position) < ball.Radius + SaveZone.Radius && !isEndingAnimationRunning)
				{
					Audio.SafeZoneIn.Play(false);

					SaveZone.AnchorPoint = CCPoint.AnchorMiddle;
					SaveZone.ActivationAnimationRun();
					// Over one second the ball shrinks to 0.2 and its children fade out, while it
					// slides to the zone centre in 0.3 seconds.
					ball.RunAction(new CCScaleTo(1, .2f));
					foreach (CCNode node in ball.Children)
					{
						node.RunAction(new CCFadeTo(1, 0));
					}

					ball.RunAction(new CCSequence(new CCMoveTo(0.3f, SaveZone.Position)));


					// The ending callback is built once and cached. After 0.5 seconds it adds the
					// flash, fades it for 2 seconds, waits 0.2 seconds and then shows the result
					// screen.
					if (TestPassActions == null)
						TestPassActions = item1 =>
						{
							bf.Opacity = 0;
							bf.RunAction(new CCSequence(new CCFadeOut(2.0f), new CCMoveTo(0.2f, bf.Position), new CCCallFunc(() =>
							{
								SaveZone.ShowResultScreen(this);
							})));
							AddChild(bf, 1);

						};
					ScheduleOnce(TestPassActions, .5f);

					// Setting this flag stops the physics step and drawing from the next frame,
					// and the line texture is removed at once.
					isEndingAnimationRunning = true;
					RemoveChild(dotsvisual, true);
				}

				// Every level object checks every ball, and each modifier reacts only when Contact
				// reports a hit.
				for (int j = 0; j < LevelObjects.Count; j++)
				{
					LevelObjects[j].CheckCollision(ball, this);
				}

				for (int j = 0; j < Modificators.Count; j++)
				{
					Modificator modificator = Modificators[j];
					if (modificator.Contact(ball, this))
						modificator.Reaction(ball, this);
				}
			}

			try
			{
				if (!isEndingAnimationRunning)
				{
					// Steps the world by the frame time with 10 velocity and 10 position
					// iterations.
					_world.Step(dt, 10, 10);


					for (b2Body b = _world.BodyList; b != null; b = b.Next)
					{
						if (b.UserData != null)
						{
							// UserData holds the node of the body; positions are converted from
							// meters to pixels, and the Box2D angle in radians becomes clockwise
							// Cocos degrees, hence the factor -1.
							CCNode myActor = (CCNode)b.UserData;
							if (myActor is Ball)
							{
								curposition = (myActor as Ball).lastposition;
								(myActor as Ball).currentposition = myActor.Position;
								// When a ball has not moved since the last frame, the drawn line
								// and its texture are cleared.
								if ((myActor as Ball).currentposition == (myActor as Ball).lastposition)
								{
									dotsController.ClearDots();
									dotsvisual.clearImage(dotsvisual);
								}
								(myActor as Ball).lastposition = (myActor as Ball).currentposition;
							}

							myActor.PositionX = b.Position.x * PTM_Ratio;
							myActor.PositionY = b.Position.y * PTM_Ratio;
							myActor.Rotation = -1 * CCMathHelper.ToDegrees(b.Angle);
						}
					}
				}
			}
			catch
			{
				// Any error in stepping or syncing only clears the dots, and the next frame tries
				// again.
				dotsController.ClearDots();
			}
		}



		/// <summary>
		/// Cancels a pending KillLine and runs it now, so the old line disappears before a new one
		/// starts at the first touch's location.
		/// </summary>
		public virtual void TouchesBegan(List<CCTouch> touches, CCEvent touchEvent)
		{
			if (!isEndingAnimationRunning)
			{
				Unschedule(KillLine);
				KillLine(0);

				dotsController.IsPressed = true;
				prevLoc = touches [0].Location;
				dotsController.AddDot (prevLoc);
			}
		}
		/// <summary>
		/// Cached ending callback, built on first use in OnStep.
		/// </summary>
		private Action<float> TestPassActions;

		/// <summary>
		/// Adds a dot only when the finger has moved more than 5 units from the last dot, or when
		/// PointIsWaiting is set, so a slow drag does not flood the line with dots.
		/// </summary>
		public virtual void TouchesMoved(List<CCTouch> touches, CCEvent touchEvent)
		{
			if (!isEndingAnimationRunning)
			{
				CCPoint loc = touches[0].Location;
				float dist = CCPoint.Distance(loc, prevLoc);
				dotsController.IsPressed = true;

				bool contin = false;
				if (dist > (5) ||PointIsWaiting)
				
				{
					if (!contin) {
						PointIsWaiting = false;
						dotsController.AddDot (loc);
						prevLoc = loc;
					}
				}
			}
		}
		bool PointIsWaiting = false;

		/// <summary>
		/// Each touch end counts as one drawn line in the run and in the global total. The line is
		/// dimmed to opacity 100 and cleared by KillLine 0.3 seconds later, unless a new touch
		/// cancels that first.
		/// </summary>
		public virtual void TouchesEnded(List<CCTouch> touches, CCEvent touchEvent)
		{
			PointIsWaiting = false;
			if (!isEndingAnimationRunning)
			{				
				if (Statistics != null) {
					Statistics.MinTouches += 1;
					GlobalGameSettings.currentSettings.TotalLines += 1;
				}
				if (dotsvisual != null) {
					dotsvisual.Opacity = 100;
				}
				ScheduleOnce(KillLine, 0.3f);
				move = false;
			}
		}


		/// <summary>
		/// Stops drawing, clears the dots and the texture, and restores full opacity; it is safe to
		/// call before play, when both may still be null.
		/// </summary>
		public void KillLine(float dt)
		{
			if (dotsController != null) {
				dotsController.IsPressed = false;
				dotsController.ClearDots ();
			}
			if (dotsvisual != null) {
				dotsvisual.clearImage (this);
				dotsvisual.Opacity = 255;
			}

		}
		/// <summary>
		/// Only empties the lists; nodes already added as children stay in the scene.
		/// </summary>
		public void CleanAll()
		{
			Modificators.Clear();
			LevelObjects.Clear();
			Balls.Clear();
			BorderList.Clear();
			Decorations.Clear();
		}

			/// <summary>
			/// Goes depth-first, removing each child's descendants before the child itself with
			/// cleanup, and counts the removals in removedCount.
			/// </summary>
			private void CleanAllChildrens(CCNode toClean)
		{

			if (toClean.Children != null)
			{
				for (int i = 0; i < toClean.Children.Count; i++)
				{
					CCNode child = toClean.Children[i];
					CleanAllChildrens(child);
					child.RemoveFromParent(true);
					child = null;
					removedCount++;

				}
			}
		}

		int removedCount;


		/// <summary>
		/// Removes all children with cleanup and destroys each body in the world, then forces a
		/// garbage collection; any exception is swallowed.
		/// </summary>
		public void CleanLevel()
		{
			try
			{
				
				RemoveAllChildren (true);


				for (b2Body e = _world.BodyList; e != null; e = e.Next)
				{
					CCLog.Log ("nodes found");
					b2Body b = e;
					if (b != null)
					{
						b.World.DestroyBody(b);          
						b = null;
					}


				}
				GC.Collect ();
			}
			catch { }
		}

		/// <summary>
		/// Same flash-then-result sequence as the cached ending callback, with the float parameter
		/// that ScheduleOnce expects.
		/// </summary>
		private void ShowResultScreenAfterFlash(float item1)
		{
			bf.Opacity = 0;
			bf.RunAction(new CCSequence(new CCFadeOut(2.0f), new CCMoveTo(0.2f, bf.Position), new CCCallFunc(() =>
			{
				SaveZone.ShowResultScreen(this);
			})));
			AddChild(bf, 1);
		}
	}
}

/*
 * Runs one timed round of the game as a layer: the constructor builds the interface, a single ball
 * and the score, combo and countdown labels, then schedules a once-a-second countdown and three
 * spawners that drop coins and modifiers at random spots inside the visible area. OnStep counts
 * timeleft down and leveltime up; when it finds no time left, timeisout stops all scheduling,
 * removes the ball and modifiers, saves best score and gold, and shows a game-over board with
 * replay and main-menu buttons. The coin and rare spawners reschedule themselves with a fresh
 * random delay after each run.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Box2D.Collision.Shapes;
using CocosDenshion;
using CocosSharp;
using Microsoft.Xna.Framework;
using TaltaVan.Logic;
using TaltaVan.Logic.Menu;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.Walls;
using KeyboardState = Microsoft.Xna.Framework.Input.KeyboardState;

namespace TaltaVan.Logic.TimeMode
{
	internal class TimeModeLevel : Level, IDisposable
	{
		public int Score { get; set; }
		/// <summary>
		/// Each MIN/MAX pair bounds, in seconds, the random delay CCRandom.GetRandomInt picks
		/// between runs of one spawner.
		/// </summary>
		private int MIN_COINSADDER_AWAIT = 2;
		private int MAX_COINSADDER_AWAIT = 5;

		private int MIN_SIMPLEMOD_AWAIT = 5;
		private int MAX_SIMPLEMOD_AWAIT = 10;

		private int MIN_RAREMOD_AWAIT = 10;
		private int MAX_RAREMOD_AWAIT = 15;

		public DateTime EndTime = new DateTime();
		public DateTime CurrentTime = DateTime.Now;

		public bool running = true;

		int LevelTime;
		public int timeleft;
		public int leveltime;
		public CCSprite TimerEffect;

		private CCLabelTtf timer;

		private CCSpriteBatchNode node = new CCSpriteBatchNode();

		/// <summary>
		/// LevelTime is the countdown length in seconds and Points the starting score; Scene passes
		/// 30 and 0.
		/// </summary>
		public TimeModeLevel(int LevelTime, int Points)
		{
			LevelTag = 666;
			GameIsPausedLayer.who = 2;
			Score = 0;
			ComboCounter = 1;
			CCSprite interf = new CCSprite("InterfaceApng8.png");
			interf.Position = new CCPoint(400, 400);
			interf.Scale = 0.65f;
			AddChild(interf);
			Balls.Add(new Ball(new CCPoint(100, 100), new CCPoint(10, 0), dotsController, 20, new CCSprite(
				GetBallForZone)
				, _world));


			timeleft = LevelTime;
			this.LevelTime = LevelTime;
			Score = Points;
			// EndTime starts at DateTime's zero value and gains the current time in whole seconds
			// plus LevelTime, so it lands about LevelTime seconds after construction; the integer
			// division drops the sub-second part, which can make it up to one second early.
			TimeSpan time = TimeSpan.FromSeconds((CurrentTime.Ticks/TimeSpan.TicksPerSecond) + LevelTime);
			EndTime = EndTime.Add(time);

			ScoreCounterLabel = new CCLabelTtf(Points.ToString(), "MarkerFelt", 22);

			ScoreCounterLabel.Color = new CCColor3B(139, 209, 219);
			ScoreCounterLabel.Position = new CCPoint(400, 400) + new CCPoint(50, 50);
			ScoreCounterLabel.AnchorPoint = CCPoint.AnchorMiddle;

			ComboLabel = new CCLabelTtf("x" + ComboCounter, "MarkerFelt", 22);
			ComboLabel.Color = CCColor3B.Black;
			ComboLabel.AnchorPoint = CCPoint.AnchorMiddle;
			ComboLabel.Position = new CCPoint(400, 400) - new CCPoint(50, 25);

			timer = new CCLabelTtf(" ", "MarkerFelt",22);
			timer.AnchorPoint = CCPoint.AnchorMiddle;
			timer.Color = new CCColor3B(134, 179, 220);
			timer.Position = new CCPoint(395,425);
			timer.Text = timeleft.ToString();

			Statistics = new SMLevelStatistics(new int[] { 2, 4, 9 }, new int[0]);
			AddAll();
			TimerEffect = new CCSprite("CellOreol.png");
			TimerEffect.Position = new CCPoint(395, 425);
			TimerEffect.Color = CCColor3B.Green;
			TimerEffect.BlendFunc = CCBlendFunc.AlphaBlend;
			TimerEffect.Scale = 0.5f;
			// The halo starts fully transparent; TimerEffectAction fades it in and out over 0.6
			// seconds in all.
			TimerEffect.Opacity = 0;
			AddChild(TimerEffect);
			AddChild(timer);
			AddChild(ComboLabel);
			TimerEffectAction = new CCSequence(new CCFadeIn(0.3f),
				new CCFadeOut(0.3f));
			AddChild(ScoreCounterLabel);

			// OnStep runs once a second, so timeleft and leveltime count whole seconds; the three
			// spawners get their first delay here.
			Schedule(OnStep, 1f);
			Schedule(CoinsAdder, CCRandom.GetRandomInt(MIN_COINSADDER_AWAIT, MAX_COINSADDER_AWAIT));

			Schedule(RareModificatorAdder,
				CCRandom.GetRandomInt(MIN_RAREMOD_AWAIT, MAX_RAREMOD_AWAIT));

			// Unlike the other two spawners this one never reschedules itself, so it keeps
			// repeating at the one interval drawn here.
			Schedule(SimpleModificatorAdder,
				CCRandom.GetRandomInt(MIN_SIMPLEMOD_AWAIT, MAX_SIMPLEMOD_AWAIT));

			Color = CCColor3B.White;
		}

		public CCLabelTtf ScoreCounterLabel { get; set; }
		public CCLabelTtf ComboLabel { get; set; }

		public CCAction TimerEffectAction;

		/// <summary>
		/// A tick that finds timeleft at zero ends the level; running makes timeisout run at most
		/// once even if ticks keep arriving.
		/// </summary>
		public void OnStep(float dt)
		{
			if (timeleft > 0)
			{
				// With LevelTime 30 the label shows 29 after the first tick; the 31st tick is the
				// first to find timeleft at 0 and ends the level, by which point leveltime is 30.
				timeleft--;
				leveltime++;
				timer.Text = timeleft.ToString();
			}
			else
			{
				if (running)
					timeisout();
			}
		}

		private void SimpleModificatorAdder(float dt)
		{
			var c = 3;
			var rand = new System.Random();
			CCSize area = VisibleBoundsWorldspace.Size;

			// Next excludes its upper bound, so this draws 0 to 3; draws of 1 and 2 add nothing,
			// so about half of the runs spawn no modifier.
			switch (rand.Next(0, c+1))
			{
				case 0:
					// Positions come from Next with exclusive upper bounds, so each modifier lands
					// anywhere from the origin up to just inside the visible width and height.
					BadCoinsCleaner cleaner = new BadCoinsCleaner(new CCPoint(rand.Next(0, (int) area.Width),
						rand.Next(0, (int) area.Height)), 30);
					Modificators.Add(cleaner);
					AddChild(cleaner);
					break;
				case 1:
				case 2:
					break;
				case 3:
					IncreaseSize incSize = new IncreaseSize(new CCPoint(rand.Next(0, (int) area.Width),
						rand.Next(0, (int) area.Height)), 2, 20);
					Modificators.Add(incSize);
					AddChild(incSize);
					break;
			}
		}

		private void CoinsAdder(float dt)
		{
			var rand = new System.Random();
			CCSize area = VisibleBoundsWorldspace.Size;
			// Each run adds exactly one GoodCoin and one BadCoin, each at its own random position.
			Modificator modificator =
				new GoodCoin(new CCPoint(rand.Next(0, (int) area.Width), rand.Next(0, (int) area.Height))
					, 20, 15);
			Modificators.Add(modificator);
			AddChild(modificator);

			Modificator modificator2 =
				new BadCoin(new CCPoint(rand.Next(0, (int) area.Width), rand.Next(0, (int) area.Height))
					, 20, 15);
			Modificators.Add(modificator2);
			AddChild(modificator2);

			// Dropping and re-adding the schedule draws a new delay for the next pair, so coins
			// appear at varying intervals within the MIN/MAX range.
			Unschedule(CoinsAdder);
			Schedule(CoinsAdder, CCRandom.GetRandomInt(MIN_COINSADDER_AWAIT, MAX_COINSADDER_AWAIT));
		}

		public Thread RareModificatorCreater { get; set; }

		private void RareModificatorAdder(float dt)
		{
			var c = 3;
			var rand = new System.Random();
			CCSize area = VisibleBoundsWorldspace.Size;

			// Each of the four rare kinds is equally likely, and every run adds one.
			switch (rand.Next(0, c+1))
			{
				case 0:
					GoodCoinsAdder goodcoinadd = new GoodCoinsAdder(new CCPoint(rand.Next(0, (int) area.Width),
						rand.Next(0, (int) area.Height)), 20, 5);
					Modificators.Add(goodcoinadd);
					AddChild(goodcoinadd);
					break;
				case 1:
					Invisibility inv = new Invisibility(new CCPoint(rand.Next(0, (int) area.Width),
						rand.Next(0, (int) area.Height))
						, 20, 20);
					Modificators.Add(inv);
					AddChild(inv);
					break;
				case 2:
					AddRandomTime TimeRand = new AddRandomTime(new CCPoint(rand.Next(0, (int) area.Width),
						rand.Next(0, (int) area.Height))
						, 20, 20);
					Modificators.Add(TimeRand);
					AddChild(TimeRand);
					break;
				case 3:
					FakeAddRandomTime FakeTime = new FakeAddRandomTime(new CCPoint(rand.Next(0, (int) area.Width),
						rand.Next(0, (int) area.Height))
						, 20, 20);
					Modificators.Add(FakeTime);
					AddChild(FakeTime);
					break;
			}

			Unschedule(RareModificatorAdder);
			Schedule(RareModificatorAdder, CCRandom.GetRandomInt(MIN_RAREMOD_AWAIT, MAX_RAREMOD_AWAIT));
		}


		/// <summary>
		/// Loops forever: it sleeps a random number of milliseconds from minrange up to just below
		/// maxrange, then calls Action. It ends only by an exception or by the thread being
		/// aborted, and it throws before the loop if no action is set.
		/// </summary>
		private void ThreadBody(object sender)
		{
			ThreadInfo ti = sender as ThreadInfo;
			if (ti.Action == null)
			{
				throw new ArgumentNullException("Action");
			}
			while (true)
			{
				var rand = new System.Random();
				Thread.Sleep(rand.Next(ti.minrange, ti.maxrange));
				ti.Action();
			}
		}


		public override void OnExit()
		{
			base.OnExit();
		}

		/// <summary>
		/// Bundles the sleep range in milliseconds and the callback that ThreadBody reads on each
		/// pass.
		/// </summary>
		private class ThreadInfo
		{
			private int m_minrange;
			private int m_maxrange;
			private ModificatorAdderDelegate m_action;

			public int minrange
			{
				get { return m_minrange; }
				set { m_minrange = value; }
			}

			public int maxrange
			{
				get { return m_maxrange; }
				set { m_maxrange = value; }
			}

			public ModificatorAdderDelegate Action
			{
				get { return m_action; }
				set { m_action = value; }
			}

			public ThreadInfo(int start, int end, ModificatorAdderDelegate Action)
			{
				this.Action = Action;
				minrange = start;
				maxrange = end;
			}
		}

		public delegate void ModificatorAdderDelegate();

		public void GameMenu_OnButtonTap(object sender)
		{
			Audio.ButtonPress.Play(false);
			Audio.levelMusic.Stop();
		}

		/// <summary>
		/// Builds a scene holding a 30-second round that starts from a score of zero.
		/// </summary>
		public static CCScene Scene(CCWindow window)
		{
			CCScene scene = new CCScene(window);

			var dotsLayer = new TimeModeLevel(30, 0);
			scene.AddChild(dotsLayer);


			return scene;
		}

		public void Dispose()
		{
			// Aborts the worker thread only if one was stored in tread.
			if (tread != null)
				tread.Abort();
		}

		private System.Threading.Thread tread;

		public int ComboCounter { get; set; }

		/// <summary>
		/// running is cleared first so ticks that still arrive skip this method; UnscheduleAll then
		/// stops the countdown and every spawner. The ball is removed from Children before Balls is
		/// cleared, since it is reached through Balls[0].
		/// </summary>
		public void timeisout()
		{
			running = false;
			Modificators.Clear();
			UnscheduleAll();
			Children.Remove(Balls[0]);

			Balls.Clear();

			// bestscore takes this run's score only when it beats the saved best; the score is
			// added to the gold total before the settings are written.
			if (Score > GlobalGameSettings.currentSettings.bestscore)
				GlobalGameSettings.currentSettings.bestscore = Score;
			GlobalGameSettings.currentSettings.currentgold += Score;
			// Settings are written once per finished round, after both bestscore and currentgold
			// are updated.
			GameSettings.WriteSettings(GlobalGameSettings.currentSettings);

			var menu = new CCMenu();
			var replaybtn = new CCMenuItemImage(new CCSprite("Replay.png"), new CCSprite("Replay.png"),
				Replay_OnButtonTap)
			{
				Position = new CCPoint(90, -50)
			};
			var toMainPageBtn = new CCMenuItemImage(new CCSprite("MenuButton.png"), new CCSprite("MenuButtonP.png"),
				ToMainPage_OnButtonTap);
			toMainPageBtn.Position = new CCPoint(-80, -50);

			menu.AddChild(replaybtn);
			menu.AddChild(toMainPageBtn);
			AddChild(menu, 1);

			CCLabelTtf label = new CCLabelTtf("0", "MarkerFelt", 22);
			label.Position = base.VisibleBoundsWorldspace.Size.Center + new CCPoint(0, 130);
			label.Text = Score.ToString();
			label.Color = CCColor3B.Black;
			AddChild(label, 1);

			CCLabelTtf label2 = new CCLabelTtf("", "MarkerFelt", 22);
			label2.Position = base.VisibleBoundsWorldspace.Size.Center+ new CCPoint(55,90);
			// leveltime holds the seconds the round lasted, shown beside the score.
			label2.Text = leveltime.ToString();
			label2.Color = CCColor3B.Black;
			AddChild(label2, 1);

			// Children added later draw on top of earlier ones; the menu and labels above, at z 1,
			// stay over the board and the score circle.
			var board = new CCSprite("GameOverBoard.png");
			board.Position = base.VisibleBoundsWorldspace.Size.Center;
			AddChild(board);

			var scoreCircle = new CCSprite("ScoreCircle.png");
			scoreCircle.Position = base.VisibleBoundsWorldspace.Size.Center + new CCPoint(10, 130);
			AddChild(scoreCircle);
		}

		private void ToMainPage_OnButtonTap(object obj)
		{
			// This path stops the level music before showing the main page; Replay only plays the
			// button sound.
			CleanAll();
			Audio.ButtonPress.Play(false);
			Audio.levelMusic.Stop();
			Window.DefaultDirector.ReplaceScene(new MainPage(Window));
		}

		/// <summary>
		/// Replaces the finished level with a fresh time-mode level.
		/// </summary>
		private void Replay_OnButtonTap(object obj)
		{
			Audio.ButtonPress.Play(false);
			Window.DefaultDirector.ReplaceScene(TaltaVan.Logic.StoryMode.LevelSelector.getLevelById(666, Window));
		}
	}
}

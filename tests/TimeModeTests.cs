/*
 * Plays time mode through GameDriver: the mode screen's buttons, a run until the clock runs out,
 * the game-over board, and the saved best score and gold. It also covers coins and the other
 * pickups, and the pause screen. OpenTimeMode taps through the main menu and the mode screen, and
 * Play presses the start panel's button. Touch adds a pickup to both the level's Modificators and
 * its children, then runs one frame so the level's step finds the contact. Checks on a pickup's
 * effect compare Time, the sum of timeleft and leveltime, before and after the touch.
 */
using System;
using System.Linq;
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.Menu;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.TimeMode;
using Xunit;

namespace TaltaVan.Tests
{
    /// <summary>Job 9, time mode: the mode screen, the run to its game-over board, coins and pickups, its pause screen.</summary>
    public class TimeModeTests : IDisposable
    {
        // Time mode sets the static that tells the pause screens to restart the level music: put it back.
        public void Dispose() { GameIsPausedLayer.who = 0; }

        // The main menu's mode button, then the mode screen's Survival button.
        static TimeModeLevel OpenTimeMode(GameDriver game)
        {
            game.Wait(8);
            game.Tap(435, 125);
            // The scene type is checked between the taps, so a missed mode button fails here
            // rather than at the level lookup.
            Assert.IsType<GameType>(game.Scene);
            game.Tap(200, 240);
            game.Wait(1);
            return game.Find<TimeModeLevel>();
        }

        // The start panel's Play button (the panel slides in within 0.5 s).
        static void Play(GameDriver game) { game.Tap(600, 180); }

        // A pickup put where the ball is, as the level's adders put theirs; the level's step finds the touch.
        static void Touch(GameDriver game, TimeModeLevel level, Modificator pickup)
        {
            // Both are needed: Modificators is the list the level's step checks for contact, and
            // AddChild puts the pickup in the scene.
            level.Modificators.Add(pickup);
            level.AddChild(pickup);
            game.View.RunFrames(1);
        }

        static int Time(TimeModeLevel level) { return level.timeleft + level.leveltime; }

        static bool Shows(GameDriver game, string text, float x, float y)
        {
            // A label matches only on both its text and its exact position, which tells the
            // board's numbers from other labels with the same text.
            return game.Nodes.OfType<CCLabelTtf>().Any(l => l.Text == text && l.Position == new CCPoint(x, y));
        }

        static bool ShowsSprite(GameDriver game, string name) { return game.Nodes.OfType<CCSprite>().Any(s => s.SpriteName == name); }

        [Fact]
        public void SurvivalOnTheModeScreenIsPlayedToTheGameOverBoardAndTheScoreIsSaved()
        {
            using (var game = new GameDriver())
            {
                var level = OpenTimeMode(game);
                Assert.Contains(game.Nodes.OfType<CCMenuItemImage>(), i => i.NormalImage.SpriteName == "PlayButton.png");
                // Before Play the clock stands at 29 and is shown on screen.
                Assert.True(level.timeleft == 29 && game.Shows("29"));
                Play(game);
                var ball = level.Balls[0];
                var start = ball.Position;
                game.Wait(4);
                Assert.NotEqual(start, ball.Position);
                Assert.Equal(5, level.leveltime);
                // By 5.5 s of play a BadCoin has been spawned.
                game.Wait(1.5f);
                Assert.NotNull(game.Find<BadCoin>());
                // Up to 120 s of game time for the clock to run out; the loop stops once running
                // is false.
                for (int i = 0; i < 120 && level.running; i++)
                    game.Wait(1);

                Assert.False(level.running);
                Assert.Empty(level.Balls);
                Assert.True(ShowsSprite(game, "GameOverBoard.png"));
                // The score sits at (400, 370) and the time at (455, 330) on the board.
                Assert.True(Shows(game, level.Score.ToString(), 400, 370) && Shows(game, level.leveltime.ToString(), 455, 330));
                // The score, the time and the buttons are drawn over the board and its score circle.
                game.TakeOutput();
                // Show draws the scene into the output, so a name's place in that text is its draw
                // order: a later index is drawn on top.
                game.View.Show();
                var drawn = game.TakeOutput();
                int circle = drawn.IndexOf("sprite ScoreCircle.png");
                Assert.All(new[] { "CCLabelTtf at (400,370)", "CCLabelTtf at (455,330)", "sprite Replay.png" }, s => Assert.True(drawn.IndexOf(s) > circle));
                var saved = GameSettings.ReadSettings();
                // bestscore is kept at 0 or above, while the gold, which started at 0 here, equals
                // the run's score as it is.
                Assert.Equal(Math.Max(level.Score, 0), saved.bestscore);
                Assert.Equal(level.Score, saved.currentgold);

                // (320, 190) is the board's menu button; (490, 190) is Replay in the next tests.
                game.Tap(320, 190);
                Assert.IsType<MainPage>(game.Scene);
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void StoryOnTheModeScreenOpensTheLevelSelectorAndBackReturns()
        {
            using (var game = new GameDriver())
            {
                game.Wait(8);
                game.Tap(435, 125);
                // (400, 90) on the mode screen goes back to the main menu, and (600, 240) is its
                // Story button.
                game.Tap(400, 90);
                Assert.IsType<MainPage>(game.Scene);
                game.Tap(435, 125);
                game.Tap(600, 240);
                Assert.IsType<LevelSelector>(game.Scene);
            }
        }

        [Fact]
        public void GoodCoinsScoreByTheComboAndAddTimeBadCoinsTakeScoreAndTimeAndEndTheCombo()
        {
            using (var game = new GameDriver())
            {
                var level = OpenTimeMode(game);
                Play(game);
                int time = Time(level);
                // Each good coin scores 10 times the combo it meets and adds 3 s. The first scores
                // 10 × 1 and raises the combo to 2; the second scores 10 × 2, for 30 and combo 3.
                Touch(game, level, new GoodCoin(level.Balls[0].Position, 20, 15));
                Assert.Equal(new[] { 10, 2, time + 3 }, new[] { level.Score, level.ComboCounter, Time(level) });
                Touch(game, level, new GoodCoin(level.Balls[0].Position, 20, 15));
                Assert.Equal(new[] { 30, 3, time + 6 }, new[] { level.Score, level.ComboCounter, Time(level) });
                Assert.Equal("30", level.ScoreCounterLabel.Text);
                Assert.Equal("x3", level.ComboLabel.Text);

                var bad = new BadCoin(level.Balls[0].Position, 20, 15);
                // The bad coin takes 10 points and 2 seconds (30 to 20, time + 6 to time + 4),
                // resets the combo to 1 and is removed from the pickups.
                Touch(game, level, bad);
                Assert.Equal(new[] { 20, 1, time + 4 }, new[] { level.Score, level.ComboCounter, Time(level) });
                Assert.Equal("x1", level.ComboLabel.Text);
                Assert.DoesNotContain(bad, level.Modificators);
                // A coin at (700, 400), away from the ball, is not collected and stays among the
                // pickups.
                var far = new GoodCoin(new CCPoint(700, 400), 20, 15);
                Touch(game, level, far);
                Assert.Equal(20, level.Score);
                Assert.Contains(far, level.Modificators);
            }
        }

        [Fact]
        public void GameOverSavesTheRunAddsItToTheGoldAndReplayStartsAFreshRun()
        {
            using (var game = new GameDriver())
            {
                var level = OpenTimeMode(game);
                Play(game);
                Touch(game, level, new GoodCoin(level.Balls[0].Position, 20, 15));
                Touch(game, level, new GoodCoin(level.Balls[0].Position, 20, 15));
                // With no time left, the run ends within the next second.
                level.timeleft = 0;
                game.Wait(1);
                // With fresh settings, both the best score and the gold are this run's 30.
                Assert.Equal(new[] { 30, 30 }, new[] { GameDriver.Settings.bestscore, GameDriver.Settings.currentgold });

                // (490, 190) is the game-over board's Replay; the replay is a new level with score
                // 0 and the full 30 s.
                game.Tap(490, 190);
                game.Wait(1);
                var replay = game.Find<TimeModeLevel>();
                Assert.NotSame(level, replay);
                Assert.Equal(new[] { 0, 30 }, new[] { replay.Score, Time(replay) });
                Play(game);
                // A lower score keeps the saved best.
                Touch(game, replay, new GoodCoin(replay.Balls[0].Position, 20, 15));
                replay.timeleft = 0;
                game.Wait(1);
                var saved = GameSettings.ReadSettings();
                Assert.Equal(new[] { 30, 40 }, new[] { saved.bestscore, saved.currentgold });
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void TheCoinAdderHandsItsCoinsToTheLevelAndTheCleanerPullsTheBadCoins()
        {
            using (var game = new GameDriver())
            {
                var level = OpenTimeMode(game);
                Play(game);
                // GoodCoinsAdder(position, 20, 5) hands five coins to the level as children. None
                // of them is a pickup yet, and the adder leaves the pickup list.
                var adder = new GoodCoinsAdder(level.Balls[0].Position, 20, 5);
                Touch(game, level, adder);
                var coins = level.Children.OfType<GoodCoin>().ToList();
                Assert.Equal(5, coins.Count);
                Assert.DoesNotContain(adder, level.Modificators);
                Assert.Empty(coins.Intersect(level.Modificators));
                game.Wait(0.5f);
                // Each coin joins the level's pickups after 20 frames; one still near the ball is collected at once.
                Assert.Equal(5, coins.Intersect(level.Modificators).Count() + level.ComboCounter - 1);
                Assert.Null(adder.Parent);

                var bad = new BadCoin(new CCPoint(700, 400), 20, 15);
                var good = new GoodCoin(new CCPoint(700, 300), 20, 15);
                level.Modificators.Add(bad);
                level.AddChild(bad);
                level.Modificators.Add(good);
                level.AddChild(good);
                // The cleaner takes the bad coin out of the pickups at once and leaves the good
                // one; after 1.1 s the cleaner and that coin stand at the same point.
                var cleaner = new BadCoinsCleaner(level.Balls[0].Position, 30);
                Touch(game, level, cleaner);
                Assert.DoesNotContain(bad, level.Modificators);
                Assert.Contains(good, level.Modificators);
                Assert.DoesNotContain(cleaner, level.Modificators);
                Assert.Null(cleaner.Parent);
                game.Wait(1.1f);
                Assert.True(CCPoint.Distance(cleaner.Position, bad.Position) < 0.01f);
            }
        }

        [Fact]
        public void SizeInvisibilityAndTimePickupsActOnTheBallForAWhile()
        {
            using (var game = new GameDriver())
            {
                var level = OpenTimeMode(game);
                Play(game);
                // A large timeleft keeps the run from ending during the long waits below.
                level.timeleft = 200;
                var ball = level.Balls[0];
                var fake = new FakeAddRandomTime(ball.Position, 20, 20);
                int time = Time(level);
                Touch(game, level, fake);
                // FakeAddRandomTime adds 27 at once; later, when its timestamp passes 399, it
                // takes time back.
                Assert.Equal(time + 27, Time(level));
                Touch(game, level, new Invisibility(ball.Position, 20, 20));
                Assert.False(ball.Visible);
                Touch(game, level, new IncreaseSize(ball.Position, 2, 20));
                time = Time(level);
                Touch(game, level, new AddRandomTime(ball.Position, 20, 20));
                // The check allows any change from -20 to 29 seconds for AddRandomTime.
                Assert.InRange(Time(level) - time, -20, 29);
                // No more pickups are spawned or touched; what the touched ones started goes on.
                level.UnscheduleAll();

                game.Wait(2.2f);
                // Twice the starting radius of 20, for IncreaseSize's 2; one second later the ball
                // is back to 20.
                Assert.Equal(40, ball.Radius);
                // Frames run one at a time until the fake pickup's timestamp reaches 399, so the
                // next frame is the one where it takes back between 27 and 41 seconds.
                for (int i = 0; i < 600 && fake.timestamp < 399; i++)
                    game.View.RunFrames(1);
                time = Time(level);
                game.View.RunFrames(1);
                Assert.InRange(Time(level) - time, -41, -27);
                // The ball is still hidden in that frame and shows again in the next one.
                Assert.False(ball.Visible);
                game.View.RunFrames(1);
                Assert.True(ball.Visible);
                game.Wait(1);
                Assert.Equal(20, ball.Radius);
            }
        }

        [Fact]
        public void AnInvisibilityStepThatOutlivesTheBallEndsOnTheGameOverBoard()
        {
            using (var game = new GameDriver())
            {
                var level = OpenTimeMode(game);
                Play(game);
                var pickup = new Invisibility(level.Balls[0].Position, 20, 20);
                Touch(game, level, pickup);
                // With one second left, the run ends during the two-second wait and the ball is
                // removed while the invisibility pickup is still counting.
                level.timeleft = 1;
                game.Wait(2);
                Assert.Empty(level.Balls);
                // Frames go on until the pickup's timestamp passes 400; the board must still be
                // showing, and Replay must still work.
                while (pickup.timestamp <= 400)
                    game.View.RunFrames(1);
                Assert.True(ShowsSprite(game, "GameOverBoard.png"));
                game.Tap(490, 190);
                game.Wait(1);
                Assert.NotSame(level, game.Find<TimeModeLevel>());
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void TheTimeModePauseResumesOnATapOrBackRetriesAndGoesToTheMainMenu()
        {
            using (var game = new GameDriver())
            {
                var level = OpenTimeMode(game);
                Play(game);
                // Back during a run pushes the pause screen; two seconds there leave timeleft
                // unchanged, so the clock stops while paused.
                game.Back();
                Assert.IsType<TimeModePause>(game.Scene);
                int left = level.timeleft;
                game.Wait(2);
                Assert.Equal(left, level.timeleft);
                game.TakeOutput();
                // A tap at (500, 300) resumes: the same level comes back and the Back sound plays.
                game.Tap(500, 300);
                Assert.Same(level, game.Find<TimeModeLevel>());
                Assert.Contains("sound: sounds/MainMusic/Back.wav", game.TakeOutput());
                // The first Back pauses and the second resumes, so the same level is on top again.
                game.Back();
                game.Back();
                Assert.Same(level, game.Find<TimeModeLevel>());

                game.Back();
                game.Wait(0.5f);
                // (110, 330) on the pause screen is Retry and (110, 150) is Menu; each is tapped
                // after a half-second wait for the pause screen.
                game.Tap(110, 330);
                var retry = game.Find<TimeModeLevel>();
                Assert.NotSame(level, retry);
                Assert.Equal(new[] { 0, 30 }, new[] { retry.Score, Time(retry) });
                game.Back();
                game.Wait(0.5f);
                game.Tap(110, 150);
                Assert.IsType<MainPage>(game.Scene);
                // Retry and Menu left no paused level or pause screen beneath: the mode screen is next.
                game.Scene.Window.DefaultDirector.PopScene();
                Assert.IsType<GameType>(game.Scene);
            }
        }
    }
}

/*
 * Plays story levels through GameDriver with taps, drags and waits in game time. It checks what a
 * line, a win, a death, a reset and the results screen do to the level, to the shared GameSettings
 * and to the saved file. Open puts a level's id among the available levels and replaces the scene
 * as the selector does. Win swaps in fixed statistics and calls the results screen directly, so
 * results are tested without playing a level. Static audio, collision and laser state is reset in
 * the constructor, in Dispose or at a test's end, because the tests share it; most tests also
 * delete the settings file last.
 */
using System;
using System.Linq;
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.LevelObjects;
using TaltaVan.Logic.Menu;
using TaltaVan.Logic.Modificators;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.Walls;
using Xunit;

namespace TaltaVan.Tests
{
    /// <summary>Job 5, a story level, and job 6, a level won: results, records and where the game goes next.</summary>
    public class StoryTests : IDisposable
    {
        // A level left within 0.2 s of a collision sound keeps its sound slot taken until the next level starts (MyContactListener).
        // Zone music starts only while no story music is marked as playing.
        public StoryTests() { MusicNode.COLLISION_PERFORMING_COUNT = 0; Audio.storymodeplay = false; }

        /// <summary>
        /// Only the collision count is put back here; the story music flag is cleared when the next
        /// test is constructed.
        /// </summary>
        public void Dispose() { MusicNode.COLLISION_PERFORMING_COUNT = 0; }

        [Fact]
        public void ALineDrawnWithTouchesWinsTheTutorialLevelSavesTheResultsAndUnlocksTheNext()
        {
            using (var game = new GameDriver())
            {
                // After eight seconds the main menu is up; the tap at (300, 260) leads, two
                // seconds later, to level 0 with its level music.
                game.Wait(8);
                game.Tap(300, 260);
                game.Wait(2);
                var level = game.Find<Level>();
                Assert.Contains("sound: sounds/MainMusic/Level_track2.wma", game.Output);
                Assert.Equal("Level 0", ((CCLabelTtf)game.Find<LevelStartMessage>().Children[0]).Text);
                // (600, 180) is the start panel's Play button; the half second lets the level
                // begin before the line is drawn.
                game.Tap(600, 180);
                game.Wait(0.5f);
                // Output is cleared so the collision sound checked below can only come from this
                // drag.
                game.TakeOutput();
                // One drag is one touch, so the level's MinTouches reads 1 line.
                game.Drag(380, 190, 480, 290);
                var stroke = game.Find<RenderTextureSave>();
                // The stroke's last quad reaches the last dot, half the line's width either side.
                Assert.Contains(stroke.Shapes.Last().Points, p => CCPoint.Distance(p, level.dotsController.dots.Last()) < 6);
                // The standing stroke is drawn at opacity 100, the same alpha the guide's quads
                // use.
                Assert.Equal(100, stroke.Opacity);
                Assert.Equal(1, level.Statistics.MinTouches);
                Assert.Contains("sound: sounds/LevelObjects/Collision/hit_", game.Output);
                // The line lasts less than 0.3 s after the ball hits it: by then both its shapes
                // and its dots are cleared.
                game.Wait(0.3f);
                Assert.Empty(stroke.Shapes);
                Assert.Empty(level.dotsController.dots);

                game.Wait(5);
                Assert.NotNull(game.Find<LevelResultsScreen>());
                // Three DoneLevel sprites on the results screen match the 3 stars saved below.
                Assert.Equal(3, game.Nodes.OfType<CCSprite>().Count(s => s.SpriteName == "DoneLevel.png"));
                Assert.Contains("sound: sounds/LevelObjects/Level_Completed.wav", game.Output);
                // ReadSettings reads the file, so these checks prove the results were written, not
                // only kept in memory.
                var saved = GameSettings.ReadSettings();
                Assert.Equal(3, saved.LevelResults[0].Stars);
                Assert.Equal(1, saved.LevelResults[0].MinTouches);
                Assert.Equal(1, saved.TotalLines);

                // (550, 80) on the results screen goes on to the next level; (250, 80) is its menu
                // button, used in other tests.
                game.Tap(550, 80);
                game.Wait(1);
                var next = game.Find<Level>();
                Assert.Equal(1, next.LevelTag);
                Assert.Contains(1, GameSettings.ReadSettings().AvalibleLevels);

                // There a touch that begins at once after a line clears that line and starts a new one where it begins.
                game.Tap(600, 180);
                game.Wait(0.5f);
                game.Drag(100, 400, 200, 400);
                // The touch begins in the same frame, with no touch end, so exactly one dot at
                // (600, 400) shows the old line was cleared and the new one started there.
                game.View.TouchBegan(600, 400);
                game.View.RunFrames(1);
                Assert.Equal(new[] { new CCPoint(600, 400) }, next.dotsController.dots);
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void TheTutorialGuideRunsToItsEndWithQuadsAcrossItAtItsPremultipliedOpacity()
        {
            using (var game = new GameDriver())
            {
                // The guide appears after the start panel's Play; 1.5 s later its hand is on the
                // way to its destination.
                Open(game, 0);
                game.Tap(600, 180);
                game.Wait(1.5f);
                var guide = game.Find<TaltaVan.Logic.Effects.EduNode>();
                Assert.Equal(new CCPoint(450, 450), guide.Destination);
                // The dashes and the hand's trail: the first two corners of a quad lie 6 either side of
                // the guide from (150, 150) to (450, 450); blue at alpha 100.
                var quads = guide.Children.OfType<CCDrawNode>().SelectMany(n => n.Shapes).ToList();
                Assert.True(quads.Count > 2);
                foreach (var quad in quads)
                {
                    // A zero sum of the X and Y differences puts the two corners along (1, -1),
                    // across the 45° guide; for example (154.24, 145.76) and (145.76, 154.24)
                    // around the point (150, 150).
                    Assert.Equal(0, quad.Points[0].X - quad.Points[1].X + quad.Points[0].Y - quad.Points[1].Y, 3);
                    // Two half-widths of 6 make the 12 between the corners: √(8.485² + 8.485²) =
                    // 12.
                    Assert.Equal(12, CCPoint.Distance(quad.Points[0], quad.Points[1]), 3);
                    // Blue equals alpha because the colour is premultiplied: full blue 255 × 100 /
                    // 255 gives 100.
                    Assert.Equal(new[] { 0, 0, 100, 100 }, new int[] { quad.Color.R, quad.Color.G, quad.Color.B, quad.Color.A });
                }
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void LeavingStoryModeAndComingBackKeepsOneSetOfCollisionSounds()
        {
            // Loading, unloading and loading again must leave one set of four sounds in the pool.
            // The private static pool is read by reflection because the test has no other view of
            // it.
            Audio.LoadStoryModeSounds();
            Audio.UnloadStoryModeSounds();
            Audio.LoadStoryModeSounds();
            var pool = (System.Collections.IList)typeof(Audio).GetField("CollisionSounds", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);
            Assert.Equal(4, pool.Count);
        }

        [Theory]
        [InlineData(5, 5, 4, 21, typeof(FinalPage))]    // the last level of the last zone
        [InlineData(1, 0, 4, 4, typeof(LevelSelector))] // the current level of an earlier zone
        public void TheResultsMenuButtonOnAZonesCurrentLevelLeavesForWhereTheGameGoesNext(int currentZone, int selectedZone, int currentLevel, int tag, Type next)
        {
            using (var game = new GameDriver())
            {
                // The zone pointers and the current level are set before Open, so the opened level
                // is the selected zone's current one when it is won.
                var zones = GameDriver.Settings.SharedZoneDirector;
                zones.CurrentZonePointer = currentZone;
                zones.SelectedZonePointer = selectedZone;
                zones.Zones[selectedZone].CurrentLevel = currentLevel;
                var level = Open(game, tag);
                Win(game, level, time: 10, deaths: 0, lines: 1);
                // (250, 80) is the results screen's menu button; the short wait lets the next
                // scene come in.
                game.Tap(250, 80);
                game.Wait(0.1f);
                Assert.Contains(game.Nodes, n => next.IsInstanceOfType(n));
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void AKilledBallIsCountedAndTheLevelResetsWithTheBallAtItsStart()
        {
            using (var game = new GameDriver())
            {
                game.Wait(8);
                game.Tap(300, 260);
                // Open replaces whatever scene the tap led to with level 4, whose HeavyMine is the
                // only one.
                var level = Open(game, 4);
                game.Tap(600, 180);
                var ball = level.Balls[0];
                var start = ball.Position;
                var mine = level.LevelObjects.OfType<HeavyMine>().Single();
                var mineStart = mine.Position;
                // With no line drawn the ball comes back through the gap just as the mine passes.
                for (int i = 0; i < 300 && !ball.isDead; i++)
                    game.Wait(1 / 60f);
                Assert.True(ball.isDead);
                // The mine has moved away from its start, so finding it back near mineStart later
                // shows that the reset put it back.
                Assert.NotEqual(mineStart, mine.Position);
                Assert.Equal(1, level.Statistics.currentDeathes);
                Assert.Equal(1, GameDriver.Settings.TotalDeathes);
                Assert.Contains("sound: sounds/LevelObjects/Mine.wav", game.Output);
                // A second bounded wait, this time for the ball to come back alive after the level
                // resets.
                for (int i = 0; i < 300 && ball.isDead; i++)
                    game.Wait(1 / 60f);
                Assert.False(ball.isDead);
                // Within 5 of its start, the ball was put back by the reset, not left where it
                // died.
                Assert.True(CCPoint.Distance(start, ball.Position) < 5);
                Assert.True(mine.Visible);
                Assert.True(CCPoint.Distance(mineStart, mine.Position) < 3);
            }
            GameDriver.DeleteSettings();
        }

        [Theory]
        [InlineData(0, 3)]
        [InlineData(2, 3)]
        [InlineData(3, 2)]
        [InlineData(4, 2)]
        [InlineData(9, 1)]
        [InlineData(10, 0)]
        public void StarsFollowTheLinesDrawnAgainstTheLevelsThresholds(int lines, int stars)
        {
            // With thresholds {2, 4, 9} each one is inclusive: 2 lines still earn 3 stars and 3
            // lines earn 2; 4 earn 2, 9 earn 1 and 10 earn none.
            Assert.Equal(stars, new SMLevelStatistics(new[] { 2, 4, 9 }) { MinTouches = lines }.Stars);
        }

        [Fact]
        public void ResultsKeepEachBestAddTheDeathsAndShowANewRecordWhenOneIsBeaten()
        {
            using (var game = new GameDriver())
            {
                var level = Open(game, 0);
                // The first result for the level shows no New record!; the second, with fewer
                // lines, does, and its best time is the first run's 10 s.
                Win(game, level, time: 10, deaths: 1, lines: 5);
                Assert.False(Label(game, "New record!").Visible);
                Win(game, level, time: 20, deaths: 2, lines: 2);
                Assert.True(Label(game, "New record!").Visible);
                Assert.Contains(game.Nodes.OfType<CCLabelTtf>(), l => l.Text == "Best: 0:10");

                var best = GameSettings.ReadSettings().LevelResults[0];
                Assert.Equal(new[] { 3, 10, 1, 2, 3 }, new[] { best.Stars, best.MinTime, best.MinDeathes, best.MinTouches, best.TotalDeathes });
                // A third run improves only the minimum deaths, to 0; adding 0 deaths leaves the
                // total at 3, and 9 lines do not beat 2.
                Win(game, level, time: 30, deaths: 0, lines: 9);
                best = GameSettings.ReadSettings().LevelResults[0];
                Assert.Equal(new[] { 3, 10, 0, 2, 3 }, new[] { best.Stars, best.MinTime, best.MinDeathes, best.MinTouches, best.TotalDeathes });
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void TheResultsMenuButtonOpensTheLevelSelectorWithTheNextLevelUnlocked()
        {
            using (var game = new GameDriver())
            {
                var level = Open(game, 0);
                // Winning the current level of the current zone unlocks level 1 and saves it
                // before the menu button is tapped.
                Win(game, level, time: 10, deaths: 0, lines: 1);
                game.Tap(250, 80);
                Assert.IsType<LevelSelector>(game.Scene);
                Assert.Contains(1, GameSettings.ReadSettings().AvalibleLevels);
            }
            GameDriver.DeleteSettings();
        }

        [Theory]
        [InlineData(0, 0, 0, 0, 1, 1)]   // the zone's current level: the next one is unlocked
        [InlineData(0, 0, 3, 1, 2, 3)]   // an earlier level of the current zone: no progress
        [InlineData(2, 0, 0, 2, 3, 0)]   // a level of an earlier zone
        [InlineData(2, 0, 0, 4, 6, 0)]   // the last level of an earlier zone: the next zone's first
        public void WinningOpensTheNextLevel(int currentZone, int selectedZone, int currentLevel, int tag, int next, int newCurrentLevel)
        {
            using (var game = new GameDriver())
            {
                var zones = GameDriver.Settings.SharedZoneDirector;
                zones.CurrentZonePointer = currentZone;
                zones.SelectedZonePointer = selectedZone;
                zones.Zones[0].CurrentLevel = currentLevel;
                // Levels 2, 3, 4 and 6 are made available so each case can be opened; level 1 is
                // left out, so the later check shows whether this win unlocked it.
                GameDriver.Settings.AvalibleLevels.AddRange(new[] { 2, 3, 4, 6 });
                var level = Open(game, tag);
                // Calling GoToNextLevel on the level's SaveZone moves on without playing the level
                // or tapping through the results screen.
                level.SaveZone.GoToNextLevel(game.Scene.Window);
                game.Wait(0.1f);
                Assert.Equal(next, game.Find<Level>().LevelTag);
                Assert.Equal(newCurrentLevel, zones.Zones[0].CurrentLevel);
                Assert.Equal(next == 1, GameSettings.ReadSettings().AvalibleLevels.Contains(1));
                // Only the move from tag 4 to tag 6 changes zone, so only then does the selected
                // zone pointer become 1.
                Assert.Equal(next == 6 ? 1 : 0, zones.SelectedZonePointer);
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void WinningAZonesLastLevelOpensTheNextZoneThroughTheLoader()
        {
            using (var game = new GameDriver())
            {
                // Level 4 is zone 0's last level; winning it leads to zone 1, whose first level is
                // 6.
                GameDriver.Settings.SharedZoneDirector.Zones[0].CurrentLevel = 4;
                var level = Open(game, 4);
                level.SaveZone.GoToNextLevel(game.Scene.Window);
                Assert.NotNull(game.Find<TaltaVan.Logic.Effects.Loader>());
                // The loader's task runs on a thread of its own: frames go on until it is done.
                for (int i = 0; i < 200 && !(game.Scene is LevelSelector); i++)
                {
                    System.Threading.Thread.Sleep(10);
                    game.Wait(1 / 60f);
                }
                Assert.IsType<LevelSelector>(game.Scene);
                var saved = GameSettings.ReadSettings();
                Assert.Equal(1, saved.SharedZoneDirector.CurrentZonePointer);
                Assert.Contains(6, saved.AvalibleLevels);
                Assert.Equal(1, GameDriver.Settings.SharedZoneDirector.SelectedZonePointer);
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void WinningTheLastZoneShowsTheFinalPageWithTheTotalsAndATapOpensTheMainMenu()
        {
            using (var game = new GameDriver())
            {
                var zones = GameDriver.Settings.SharedZoneDirector;
                // Zone 5's level 4 (tag 21) is the last level of the last zone, as in the
                // menu-button case.
                zones.CurrentZonePointer = zones.SelectedZonePointer = 5;
                zones.Zones[5].CurrentLevel = 4;
                // TotalLines is set beforehand so the final page's LINES MADE label shows this
                // number: 42.
                GameDriver.Settings.TotalLines = 42;
                var level = Open(game, 21);
                level.SaveZone.GoToNextLevel(game.Scene.Window);
                game.Wait(0.1f);
                Assert.NotNull(game.Find<FinalPage>());
                Assert.Contains(game.Nodes.OfType<CCLabelTtf>(), l => l.Text == "LINES MADE: 42");
                Assert.True(GameSettings.ReadSettings().GameIsPassed);
                // A tap at (400, 240) on the final page returns to the main menu.
                game.Tap(400, 240);
                game.Wait(0.1f);
                Assert.IsType<MainPage>(game.Scene);
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void Level18sBallStartsClearOfTheLeftWallAndBouncesOffIt()
        {
            using (var game = new GameDriver())
            {
                // Level 18 is tag 17, since tags count from 0.
                var ball = Open(game, 17).Balls[0];
                game.Tap(600, 180);
                float right = 0;
                for (int i = 0; i < 60; i++)
                {
                    // The left wall spans x 100 to 110.
                    Assert.True(ball.PositionX + ball.Radius <= 100.5f, "ball at x " + ball.PositionX);
                    // right keeps the ball's furthest reach; above 95 means its edge came within 5
                    // of x 100, and the 0.5 margin lets it touch the wall's edge without entering.
                    right = Math.Max(right, ball.PositionX + ball.Radius);
                    game.Wait(1 / 60f);
                }
                Assert.True(right > 95);
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void AnErrorInTheBallsWindowCheckKillsTheBallOnce()
        {
            using (var game = new GameDriver())
            {
                var level = Open(game, 0);
                // Before Play the ball's body is the world's newest: outside the window it has no
                // Prev to go back to.
                level.Balls[0].Position = new CCPoint(-100, 240);
                // Half a second lets the check run over many frames; a single death counted shows
                // the ball was killed once, not every frame.
                game.Wait(0.5f);
                Assert.Equal(1, level.Statistics.currentDeathes);
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void AToggleShowsItsLightAboveItAndSwitchesOnTheFirstTouchAfterAReset()
        {
            using (var game = new GameDriver())
            {
                var level = Open(game, 2);
                var ball = level.Balls[0];
                var toggle = level.LevelObjects.OfType<Toggle>().First();
                var light = Light(toggle);
                // The light sits 64 above the toggle in world coordinates.
                Assert.Equal(toggle.Position + new CCPoint(0, 64), light.WorldPosition);

                // The light goes out on the first touch, also after a reset.
                level.Reset();
                ball.Position = toggle.Position;
                toggle.CheckCollision(ball, level);
                var walls = level.BorderList.OfType<ToggleWall>().ToArray();
                // A second toggle is built over all of the level's ToggleWalls; after both are
                // touched, every wall is active.
                var both = new Toggle(new CCPoint(200, 300), 40, walls);
                level.AddChild(both);
                ball.Position = both.Position;
                both.CheckCollision(ball, level);
                game.Wait(0.6f);
                // After 0.6 s both lights are at opacity 0.
                Assert.Equal(0, light.Opacity);
                Assert.Equal(0, Light(both).Opacity);
                Assert.True(walls.All(w => w.Active));
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void ATurretsSwitchShowsOnlyItsOffSpriteOnceTheBallTouchesIt()
        {
            using (var game = new GameDriver())
            {
                var level = Open(game, 0);
                // A turret whose switch rect is (600, 100, 50, 50); a ball at its centre, (625,
                // 125), touches the switch in the next step.
                var turret = new Turel(new CCPoint(400, 240), 100, level, new CCRect(600, 100, 50, 50));
                level.AddChild(turret);
                level.Balls[0].Position = new CCPoint(625, 125);
                game.Wait(0.1f);
                var sprites = game.Nodes.OfType<CCSprite>().Select(s => s.SpriteName).ToList();
                Assert.DoesNotContain("LaserSwitchOn.png", sprites);
                // Once the switch is touched, the On sprite is gone from the tree, not just
                // covered by the Off sprite.
                Assert.Contains("LaserSwitchOff.png", sprites);
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void ALaserSwitchedOffBeforeAResetCountsAsActiveAndBuzzesAgain()
        {
            // Loaded as the main menu's Play loads them; they stay loaded, as in the game.
            Audio.LoadStoryModeSounds();
            using (var game = new GameDriver())
            {
                var level = Open(game, 17);
                var ball = level.Balls[0];
                var lasers = level.Modificators.OfType<Lazer>().ToArray();
                // Each of level 18's lasers is switched off by a touch at its switch's centre,
                // which leaves the buzz silent.
                foreach (var laser in lasers)
                {
                    ball.Position = laser.Togle.Center;
                    laser.Contact(ball, level);
                }
                Assert.False(Audio.LazerBzz.Playing);
                // The reset turns the switched-off lasers back on, and the buzz plays again.
                level.Reset();
                Assert.True(Audio.LazerBzz.Playing);
                // After the reset one switch is touched again; anylazer then reads 1 and the buzz
                // keeps playing.
                ball.Position = lasers[0].Togle.Center;
                lasers[0].Contact(ball, level);
                Assert.Equal(1, GameIsPausedLayer.anylazer);
                Assert.True(Audio.LazerBzz.Playing);
            }
            // These statics outlive the test, so the buzz, its flag and the laser count are put
            // back for later tests.
            Audio.LazerBzz.Stop();
            Audio.lazerplay = false;
            GameIsPausedLayer.anylazer = 0;
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void AWallsBorderCoversEveryPointAdded()
        {
            var wall = new Polygon();
            // Points are added out of order, so the border must take each axis's minimum and
            // maximum: x 50 to 200, y 50 to 150.
            wall.AddPoint(new CCPoint(100, 100));
            wall.AddPoint(new CCPoint(200, 150));
            wall.AddPoint(new CCPoint(50, 50));
            var border = wall.Border;
            Assert.Equal(new[] { 50f, 50f, 200f, 150f }, new[] { border.MinX, border.MinY, border.MaxX, border.MaxY });
        }

        /// <summary>Opens a story level as the level selector does, with its id made available.</summary>
        static Level Open(GameDriver game, int tag)
        {
            // The check keeps an id from being added twice when a test opens a level that is
            // already available.
            if (!GameDriver.Settings.AvalibleLevels.Contains(tag))
                GameDriver.Settings.AvalibleLevels.Add(tag);
            // Two seconds after the scene is replaced, the level can be found among the game's
            // nodes.
            game.Scene.Window.DefaultDirector.ReplaceScene(LevelSelector.getLevelById(tag, game.Scene.Window));
            game.Wait(2);
            return game.Find<Level>();
        }

        /// <summary>A run with these counts reaches the safe zone: the results screen shows it and saves it.</summary>
        static void Win(GameDriver game, Level level, int time, int deaths, int lines)
        {
            // The fixed thresholds {2, 4, 9}, as in the stars theory, make a run's stars depend
            // only on its lines.
            level.Statistics = new SMLevelStatistics(new[] { 2, 4, 9 }) { currentTime = time, currentDeathes = deaths, MinTouches = lines };
            // Earlier results screens are removed so Label finds one New record! label; Single
            // throws if there are two.
            foreach (var old in level.Children.OfType<LevelResultsScreen>().ToList())
                old.RemoveFromParent();
            level.SaveZone.ShowResultScreen(level);
            // The short wait lets the new screen settle before the test reads its labels.
            game.Wait(0.1f);
        }

        static CCSprite Light(Toggle toggle)
        {
            // Single makes the test fail unless the toggle has exactly one Switch3.png child.
            return toggle.Children.OfType<CCSprite>().Single(s => s.SpriteName == "Switch3.png");
        }

        static CCLabelTtf Label(GameDriver game, string text)
        {
            return game.Nodes.OfType<CCLabelTtf>().Single(l => l.Text == text);
        }
    }
}

/*
 * Drives the game's menus with GameDriver: each test starts the game, usually skipping the intro
 * through Menu, taps and drags at design points, and checks the running scene's type, its sprite
 * and label names, printed output, recorded analytics calls and the saved settings file. Tests
 * that need earlier progress first call Save, which writes a settings file, and then start with
 * keepSettings so the game loads that file. Dispose puts back the static volumes, the mute flag
 * and the story music flag and deletes the settings file, because those statics outlive a test.
 * The button constants must match the menu's layout, or taps land on nothing.
 */
using System;
using System.Linq;
using Android.Runtime;
using CocosSharp;
using TaltaVan.Logic;
using TaltaVan.Logic.Menu;
using TaltaVan.Logic.StoryMode;
using TaltaVan.Logic.StoryMode.Levels;
using Xunit;

namespace TaltaVan.Tests
{
    /// <summary>Jobs 3, 4, 7 and 8 and the final page: the main menu, the level selector, the story pause, Options.</summary>
    public class MenuTests : IDisposable
    {
        // Main menu buttons (the menu is centred): Play, sound switch, Options, mode screen, VK logo.
        const float PlayX = 300, PlayY = 260, SoundX = 635, OptionsX = 535, ModeX = 435, RowY = 125;

        // The volumes that the switch and the sliders set, the story music flag that a level raises, the settings file.
        public void Dispose()
        {
            // Mute 1 means sound on: the sound-switch test reads 0 after silencing.
            GameLayer.Mute = 1;
            GameLayer.Musicvolume = 1;
            GameLayer.Effectsvolume = 1;
            Audio.ChangeVolumeOfMusic(1);
            Audio.ChangeVolumeOfEffects(1);
            Audio.storymodeplay = false;
            // Keeps this test's saved progress out of later tests, including those that start with
            // keepSettings.
            GameDriver.DeleteSettings();
        }

        // Starts the game and skips the main menu's intro with a tap.
        static GameDriver Menu(bool keepSettings = false)
        {
            // The driver has already run two frames, so the scene is up before the tap.
            var game = new GameDriver(keepSettings);
            game.Tap(400, 240);
            return game;
        }

        static string[] Sprites(GameDriver game)
        {
            // Depth first over every node: a menu item gives its NormalImage's name, a plain
            // sprite its own, and other nodes are dropped. Names can repeat, so counts matter.
            return game.Nodes.Select(n => n is CCMenuItemImage ? ((CCMenuItemImage)n).NormalImage : n as CCSprite)
                .Where(s => s != null).Select(s => s.SpriteName).ToArray();
        }

        // The mode screen's Story button opens the level selector.
        static ScrollablePartMenu Selector(GameDriver game)
        {
            // The mode-screen button opens GameType, and (600, 240) is its Story button.
            game.Tap(ModeX, RowY);
            game.Tap(600, 240);
            Assert.IsType<LevelSelector>(game.Scene);
            return game.Find<ScrollablePartMenu>();
        }

        // The settings file that a first start writes, changed as earlier play would have left it.
        static void Save(Action<GameSettings> change)
        {
            // Starts once with the settings deleted, so a first start writes the default file and
            // fills Settings. The edit then changes that object in memory and WriteSettings saves
            // it for the next start.
            using (new GameDriver()) { }
            change(GameDriver.Settings);
            GameSettings.WriteSettings(GameDriver.Settings);
        }

        [Fact]
        public void ATapSkipsTheIntroAndBackOpensTheExitDialogWhoseBackReturnsAndExitEnds()
        {
            using (var game = Menu())
            {
                Assert.Contains("MenuButtonPlay.png", Sprites(game));
                // Back on the main menu opens WannaExit, and Back in the dialog returns to
                // MainPage.
                game.Back();
                Assert.IsType<WannaExit>(game.Scene);
                game.Back();
                Assert.IsType<MainPage>(game.Scene);
                game.Back();
                // After the third Back, (400, 270) is the dialog's exit button; the view ends and
                // the last printed line is the exit message.
                game.Tap(400, 270);
                Assert.True(game.View.Ended);
                Assert.EndsWith("application: exit", game.Output.TrimEnd());
            }
        }

        [Fact]
        public void TheMenuIsBuiltOnceWhetherBackSkipsTheIntroOrTheIntroRunsToItsEnd()
        {
            using (var game = new GameDriver())
            {
                // Back during the intro opens the exit dialog at once, and (400, 220) returns to
                // the menu.
                game.Back();
                Assert.IsType<WannaExit>(game.Scene);
                game.Tap(400, 220);
                Assert.IsType<MainPage>(game.Scene);
                // Seven seconds cover the rest of the intro; Single shows the menu was not built a
                // second time.
                game.Wait(7);
                Assert.Single(Sprites(game), n => n == "MenuButtonPlay.png");
                Assert.DoesNotContain("MenuFrame1.png", Sprites(game));
            }
            using (var game = new GameDriver())
            {
                // Here the intro runs to its end, leaving a MenuFrame1 sprite.
                game.Wait(7);
                Assert.Contains("MenuFrame1.png", Sprites(game));
                game.Tap(100, 400);
                // Opening and closing the exit dialog with Back must not add another Play button.
                game.Back();
                game.Back();
                Assert.Single(Sprites(game), n => n == "MenuButtonPlay.png");
            }
        }

        [Fact]
        public void MenuButtonsOpenTheTutorialOptionsTheModeScreenAndTheVkPage()
        {
            using (var game = Menu())
            {
                game.Tap(OptionsX, RowY);
                Assert.IsType<Options>(game.Scene);
                // (300, 100) leaves Options and (400, 90) leaves GameType; both return to
                // MainPage.
                game.Tap(300, 100);
                Assert.IsType<MainPage>(game.Scene);
                game.Tap(ModeX, RowY);
                Assert.IsType<GameType>(game.Scene);
                game.Tap(400, 90);
                Assert.IsType<MainPage>(game.Scene);
                // Clears the printed text so the intent line checked below can only come from the
                // logo tap.
                game.TakeOutput();
                game.Tap(675, 360);
                Assert.Contains("Tracker.trackEvent(Social, GoingToPage, vk, 0)", JNIEnv.JavaCalls);
                Assert.Contains("intent: android.intent.action.VIEW http://vk.com/examplegame", game.TakeOutput());
                game.Tap(PlayX, PlayY);
                game.Wait(1.5f);
                // On a first start Play opens the tutorial, Level1, with LevelTag 0.
                Assert.Equal(0, game.Find<Level1>().LevelTag);
            }
        }

        [Fact]
        public void TheSoundSwitchSilencesEffectsAndIsSavedForTheNextStart()
        {
            using (var game = Menu())
            {
                // Silencing sets the effect volume to 0, records the event with an empty label and
                // saves Mute 0 at once.
                game.Tap(SoundX, RowY);
                Assert.Equal(0, Audio.ButtonPress.Volume);
                Assert.Contains("Tracker.trackEvent(Interface, SoundTurnOff, , 0)", JNIEnv.JavaCalls);
                Assert.Equal(0, GameSettings.ReadSettings().Mute);
                game.TakeOutput();
                game.Tap(OptionsX, RowY);
                Assert.Contains("sound: sounds/LevelObjects/menu click.wav volume 0", game.Output);
            }
            // The effect volume is reset here so that the 0 after the restart can only come from
            // the saved Mute.
            Audio.ChangeVolumeOfEffects(1);
            using (var game = Menu(keepSettings: true))
            {
                Assert.Equal(0, GameLayer.Mute);
                Assert.Equal(0, Audio.ButtonPress.Volume);
                // While muted the switch shows SoundButton.png; once sound is back it shows
                // SoundButtonOff.png.
                Assert.Contains("SoundButton.png", Sprites(game));
                game.Tap(SoundX, RowY);
                Assert.Equal(1, Audio.ButtonPress.Volume);
                Assert.Equal(1, GameSettings.ReadSettings().Mute);
                Assert.Contains("SoundButtonOff.png", Sprites(game));
            }
        }

        [Fact]
        public void TheLevelSelectorTurnsPagesBySwipeAndOpensOnlyUnlockedLevels()
        {
            using (var game = Menu())
            {
                var menu = Selector(game);
                // Six zone pages are children of the menu, and the first holds five level items.
                Assert.Equal(6, game.Nodes.Count(n => n.Parent == menu));
                Assert.Equal(5, menu.Children[0].Children.Count);
                game.TakeOutput();
                // A 300 px swipe left turns one page: the menu moves by one 800-wide page to -800,
                // the selected zone becomes 1 and the scroll sound plays.
                game.Drag(600, 240, 300, 240);
                game.Wait(0.5f);
                Assert.Equal(-800, menu.PositionX);
                Assert.Equal(1, GameDriver.Settings.SharedZoneDirector.SelectedZonePointer);
                Assert.Contains("sound: sounds/Others/Level_Selector_Scroll.wav volume 1", game.Output);
                // The first level of zone 1 is locked on a first start, so the tap leaves the
                // selector open.
                game.Tap(250, 350);
                Assert.IsType<LevelSelector>(game.Scene);
                game.Drag(300, 240, 600, 240);
                game.Wait(0.5f);
                Assert.Equal(0, GameDriver.Settings.SharedZoneDirector.SelectedZonePointer);
                // The second level of zone 0 is locked as well; only the first, at (250, 350),
                // opens and records Level Started 0.
                game.Tap(350, 350);
                Assert.IsType<LevelSelector>(game.Scene);
                game.Tap(250, 350);
                Assert.NotNull(game.Find<Level1>());
                Assert.Contains("Tracker.trackEvent(Level, Started, 0, 0)", JNIEnv.JavaCalls);
            }
        }

        [Fact]
        public void PagesTurnOnlyByAFullSwipeWithinTheZonesAndTheMenuOpensOnTheSelectedZone()
        {
            Save(s => s.SharedZoneDirector.SelectedZonePointer = 5);
            using (var game = Menu(keepSettings: true))
            {
                var menu = Selector(game);
                // The selector opens on the saved zone: 5 pages of -800 give -4000.
                Assert.Equal(-4000, menu.PositionX);
                game.TakeOutput();
                // At the last page a full left swipe has nowhere to go, and the 20 px drag is too
                // short to turn a page, so neither moves the menu nor plays the sound.
                game.Drag(600, 240, 300, 240);
                game.Drag(500, 150, 520, 150);
                game.Wait(0.5f);
                Assert.Equal(-4000, menu.PositionX);
                Assert.Equal(5, GameDriver.Settings.SharedZoneDirector.SelectedZonePointer);
                Assert.DoesNotContain("Level_Selector_Scroll", game.Output);
                // Five right swipes reach page 0; the sixth has no page left, so the menu stops at
                // 0.
                for (int i = 0; i < 6; i++)
                    game.Drag(300, 240, 600, 240);
                game.Wait(0.5f);
                Assert.Equal(0, menu.PositionX);
                Assert.Equal(0, GameDriver.Settings.SharedZoneDirector.SelectedZonePointer);
            }
        }

        [Fact]
        public void ALevelOpensOnceItIsAvailableAndAFinishedOneShowsAsDone()
        {
            Save(s => s.LevelResults[0] = new StoryModeLevelResults { Stars = 3 });
            using (var game = Menu(keepSettings: true))
            {
                Selector(game);
                // Three stars for level 0 turn its selector sprite into DoneLevel.png.
                Assert.Equal("DoneLevel.png", Sprites(game).First(n => n.EndsWith("Level.png")));
                // A finished level does not unlock the next one: level 1 opens only once it is in
                // AvalibleLevels.
                game.Tap(350, 350);
                Assert.IsType<LevelSelector>(game.Scene);
                // Editing the in-memory settings is enough, without a restart, and the next tap
                // opens Level2 with tag 1.
                GameDriver.Settings.AvalibleLevels.Add(1);
                game.Tap(350, 350);
                Assert.Equal(1, game.Find<Level2>().LevelTag);
            }
        }

        [Fact]
        public void TheSelectorsBackLabelAndBackKeyOpenTheMainMenu()
        {
            using (var game = Menu())
            {
                Selector(game);
                game.Tap(400, 50);
                Assert.IsType<MainPage>(game.Scene);
                game.Tap(400, 240);
                Selector(game);
                game.Back();
                Assert.IsType<MainPage>(game.Scene);
            }
        }

        // The safe zone put where the ball is, as the level's step finds a ball that reached it; Play, then
        // the results screen's Next button.
        static void Win(GameDriver game, Level level)
        {
            // The waits that follow give the level time to find the ball, show its results and
            // leave them.
            level.SaveZone.Position = level.Balls[0].Position;
            game.Wait(1);
            game.Tap(600, 180);
            game.Wait(4);
            game.Tap(550, 80);
            game.Wait(0.2f);
        }

        [Fact]
        public void FinishingAZoneShowsTheNewZonesPageWithItsAnimation()
        {
            Save(s =>
            {
                // Current level 4 of zone 0 with levels 1 to 4 available makes Play open Level5,
                // the zone's last.
                s.SharedZoneDirector.Zones[0].CurrentLevel = 4;
                s.AvalibleLevels.AddRange(new[] { 1, 2, 3, 4 });
            });
            using (var game = Menu(keepSettings: true))
            {
                game.Tap(PlayX, PlayY);
                game.Wait(1.5f);
                Win(game, game.Find<Level5>());
                Assert.IsType<LevelSelector>(game.Scene);
                var menu = game.Find<ScrollablePartMenu>();
                // After the win the selector first shows zone 0, then after 2.5 s scrolls one page
                // to zone 1 with the scroll sound.
                Assert.Equal(0, menu.PositionX);
                game.TakeOutput();
                game.Wait(2.5f);
                Assert.Equal(-800, menu.PositionX);
                Assert.Contains("Level_Selector_Scroll", game.Output);
                Assert.Equal(1, GameDriver.Settings.SharedZoneDirector.SelectedZonePointer);
                // The unlock is also written to the settings file.
                Assert.Contains(6, GameSettings.ReadSettings().AvalibleLevels);
            }
        }

        // Play in zone 0 opens the tutorial level; its start panel is up.
        static Level1 Tutorial(GameDriver game)
        {
            game.Tap(PlayX, PlayY);
            game.Wait(1.5f);
            return game.Find<Level1>();
        }

        [Fact]
        public void BackOrTheMenuButtonPausesAndBackOrATapOnTheRightResumes()
        {
            using (var game = Menu())
            {
                var level = Tutorial(game);
                var scene = game.Scene;
                // Back pauses over the level, and a second Back brings back the same scene
                // instance.
                game.Back();
                Assert.IsType<GameIsPaused>(game.Scene);
                game.Back();
                Assert.Same(scene, game.Scene);
                // The level's menu-button handler is called directly, and half a second lets the
                // pause open.
                level.GameMenu_OnButtonTap(null);
                game.Wait(0.5f);
                Assert.IsType<GameIsPaused>(game.Scene);
                // A tap on the left half keeps the pause; one on the right at (600, 240) resumes.
                game.Tap(150, 320);
                Assert.IsType<GameIsPaused>(game.Scene);
                game.Tap(600, 240);
                Assert.Same(scene, game.Scene);
            }
        }

        [Fact]
        public void ThePausesSoundSwitchIsSavedRetryRestartsTheLevelAndMenuOpensTheSelector()
        {
            using (var game = Menu())
            {
                var level = Tutorial(game);
                game.Back();
                game.Wait(0.5f);
                // Within the pause, (110, 80) is the sound switch, (110, 400) Retry and (110, 240)
                // Menu.
                game.Tap(110, 80);
                Assert.Equal(0, Audio.ButtonPress.Volume);
                Assert.Equal(0, GameSettings.ReadSettings().Mute);
                game.Tap(110, 400);
                var again = game.Find<Level1>();
                // Retry builds a new Level1 instead of resuming the old one.
                Assert.NotSame(level, again);
                Assert.Equal(0, again.LevelTag);
                game.Back();
                game.Wait(0.5f);
                game.Tap(110, 240);
                Assert.IsType<LevelSelector>(game.Scene);
                // Leaving through Menu records Level Quit for level 0 as the last call.
                Assert.Equal("Tracker.trackEvent(Level, Quit, 0, 0)", JNIEnv.JavaCalls.Last());
                // Retry and Menu left no paused level beneath: the main menu that opened the level is next.
                game.Scene.Window.DefaultDirector.PopScene();
                Assert.IsType<MainPage>(game.Scene);
            }
        }

        [Fact]
        public void OptionsSlidersSetTheMusicAndEffectsVolumesAndBackReturns()
        {
            using (var game = Menu())
            {
                game.Tap(OptionsX, RowY);
                // Dragging the effects slider 58 px to the right gives an effect volume of 0.3 and
                // leaves the music at 1.
                game.Drag(200, 260, 258, 260);
                Assert.Equal(0.3f, Audio.ButtonPress.Volume, 3);
                Assert.Equal(1f, GameLayer.Musicvolume);
                // The music slider sets the same 0.5 on the main, level and zone music.
                game.Drag(404, 360, 300, 360);
                Assert.Equal(0.5f, GameLayer.Musicvolume, 3);
                Assert.Equal(0.5f, Audio.mainMusic.BackgroundMusicVolume, 3);
                Assert.Equal(0.5f, Audio.levelMusic.Volume, 3);
                Assert.Equal(0.5f, Audio.storymodezone0_1.BackgroundMusicVolume, 3);
                game.TakeOutput();
                game.Tap(300, 100);
                Assert.IsType<MainPage>(game.Scene);
                // The click that left Options already played at the new 0.3.
                Assert.Contains("menu click.wav volume 0.3", game.Output);
                game.Tap(OptionsX, RowY);
                // The first knob found is back at x 300, where the music drag left it, so
                // reopening keeps the slider positions.
                Assert.Equal(300, game.Nodes.OfType<CCSprite>().First(s => s.SpriteName == "images/optionsmenu/Button").PositionX, 3);
            }
        }

        [Fact]
        public void ResetWritesTheDefaultSettingsButKeepsTheSoundSwitch()
        {
            Save(s =>
            {
                s.SharedZoneDirector.CurrentZonePointer = 2;
                s.AvalibleLevels.Add(6);
                s.TotalLines = 9;
                s.LevelResults[0] = new StoryModeLevelResults { Stars = 1 };
            });
            using (var game = Menu(keepSettings: true))
            {
                // The switch is silenced before Reset, and the saved Mute stays 0 afterwards.
                game.Tap(SoundX, RowY);
                game.Tap(OptionsX, RowY);
                // (300, 200) is Reset: the saved file gets the default levels, zeroed totals and
                // pointers and no results.
                game.Tap(300, 200);
                var saved = GameSettings.ReadSettings();
                Assert.Equal(new[] { 0, 666 }, saved.AvalibleLevels);
                Assert.Equal(0, saved.TotalLines);
                Assert.Equal(0, saved.SharedZoneDirector.CurrentZonePointer);
                Assert.Empty(saved.LevelResults);
                Assert.Equal(0, saved.Mute);
                // The in-memory zone pointer is reset too, so Play opens the tutorial again.
                Assert.Equal(0, GameDriver.Settings.SharedZoneDirector.CurrentZonePointer);
                game.Tap(300, 100);
                Assert.NotNull(Tutorial(game));
            }
        }

        [Fact]
        public void TheLastZonesLastLevelLeadsToTheFinalPageWithTheTotalsAndATapOpensTheMenu()
        {
            Save(s =>
            {
                s.SharedZoneDirector.CurrentZonePointer = s.SharedZoneDirector.SelectedZonePointer = 5;
                s.SharedZoneDirector.Zones[5].CurrentLevel = 4;
                // Zone 5, current level 4 and level 21 available make Play lead to Level22, after
                // the tap at (350, 250).
                s.AvalibleLevels.Add(21);
                s.TotalTime = 125;
                s.TotalDeathes = 7;
                s.TotalLines = 12;
            });
            using (var game = Menu(keepSettings: true))
            {
                game.Tap(PlayX, PlayY);
                game.Wait(1.5f);
                game.Tap(350, 250);
                Win(game, game.Find<Level22>());
                Assert.NotNull(game.Find<FinalPage>());
                // 125 s saved and the 4 s of this run, as m:ss.
                Assert.True(game.Shows("TIME SPEND: 2:09") && game.Shows("BALLS DIED: 7") && game.Shows("LINES MADE: 12"));
                // The summary also shows the levels done.
                Assert.True(game.Shows("LEVELS DONE: 3"));
                // Finishing the last level saves GameIsPassed, and a tap on the final page opens
                // the main menu.
                Assert.True(GameSettings.ReadSettings().GameIsPassed);
                game.Tap(400, 240);
                Assert.IsType<MainPage>(game.Scene);
            }
        }
    }
}

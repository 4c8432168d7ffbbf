/*
 * Starts the game through GameDriver and checks three things: the recorded Java calls, the scenes
 * that are entered, and the main menu's buttons. It then checks the settings file. A first start
 * writes the defaults, a later start reads back what was saved, and a file that cannot be parsed
 * is replaced by the defaults. The second and third tests share the static GameDriver.Store and
 * GameDriver.Settings, so each deletes the settings file at its end and the next test starts as a
 * first run.
 */
using System.IO;
using System.Linq;
using Android.Runtime;
using TaltaVan.Logic;
using TaltaVan.Logic.Menu;
using Xunit;

namespace TaltaVan.Tests
{
    /// <summary>Job 1, the start, and job 2, the settings file.</summary>
    public class StartTests
    {
        [Fact]
        public void StartSendsTheSessionThenLoadsAndOpensTheMainMenu()
        {
            using (var game = new GameDriver())
            {
                // The expected calls are compared in order, so the session has to be opened before
                // the first event is tracked; a reordered call fails here.
                Assert.Equal(new[] { "GoogleAnalytics.getInstance(MainActivity)", "GoogleAnalytics.getTracker(UA-00000000-0)",
                    "Tracker.setStartSession(true)", "Tracker.trackEvent(Game, Entered, 1, 33)" }, JNIEnv.JavaCalls);
                Assert.IsType<MainPage>(game.Scene);
                // Carriage returns are removed so the check holds whatever line ending the output
                // uses; a plain CCScene is logged before MainPage.
                Assert.Contains("scene: CCScene\nscene: MainPage", game.Output.Replace("\r", ""));
                // The menu buttons are looked up only after eight seconds of game time, once the
                // menu is showing.
                game.Wait(8);
                var names = game.Nodes.OfType<CocosSharp.CCMenuItemImage>().Select(i => i.NormalImage.SpriteName).ToList();
                Assert.Contains("MenuButtonPlay.png", names);
                Assert.Contains("MenuButtonOptions.png", names);
            }
        }

        [Fact]
        public void FirstStartWritesTheDefaultsAndALaterStartReadsWhatWasSaved()
        {
            using (var game = new GameDriver())
                Assert.True(GameDriver.Store.FileExists("settings"));
            // A first start's defaults make levels 0 and 666 available.
            Assert.Equal(new[] { 0, 666 }, GameDriver.Settings.AvalibleLevels);

            GameDriver.Settings.TotalLines = 7;
            GameDriver.Settings.LevelResults[0] = new StoryModeLevelResults { Stars = 2, MinTouches = 3 };
            // The changed values are written before the next start, so keepSettings: true has
            // something other than the defaults to read back.
            GameSettings.WriteSettings(GameDriver.Settings);
            using (var game = new GameDriver(keepSettings: true))
            {
                Assert.Equal(7, GameDriver.Settings.TotalLines);
                Assert.Equal(3, GameDriver.Settings.LevelResults[0].MinTouches);
            }
            GameDriver.DeleteSettings();
        }

        [Fact]
        public void AnUnreadableSettingsFileIsReplacedByTheDefaults()
        {
            // A cut-off XML document that cannot be read; the start must still reach the main
            // menu, using the defaults.
            using (var file = new StreamWriter(GameDriver.Store.CreateFile("settings")))
                file.Write("<GameSettings><TotalLines>seven");
            using (var game = new GameDriver(keepSettings: true))
            {
                Assert.IsType<MainPage>(game.Scene);
                Assert.Equal(0, GameDriver.Settings.TotalLines);
                Assert.Equal(6, GameDriver.Settings.SharedZoneDirector.Zones.Count);
            }
            // Reading the file again shows the defaults were written over the bad file, not only
            // held in memory.
            Assert.Equal(6, GameSettings.ReadSettings().SharedZoneDirector.Zones.Count);
            GameDriver.DeleteSettings();
        }
    }
}

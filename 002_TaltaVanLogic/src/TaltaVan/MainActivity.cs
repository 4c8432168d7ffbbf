/*
 * Android launcher activity: on creation it stores itself in Instance, starts an analytics tracker
 * session and sends one event, then builds a CCApplication around GameAppDelegate, shows its view
 * and starts the game. The attribute fixes a reverse-landscape, single-instance activity that
 * handles orientation, keyboard and screen-size changes itself instead of being recreated.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Microsoft.Xna.Framework;
using CocosSharp;
using Xamarin.GoogleAnalyticsV2.Tracking;

namespace TaltaVan
{
    [Activity(
        Label = "Solnoza",
        AlwaysRetainTaskState = true,
        Icon = "@drawable/icon",
        Theme = "@android:style/Theme.NoTitleBar",
        ScreenOrientation = ScreenOrientation.ReverseLandscape,
        LaunchMode = LaunchMode.SingleInstance,
        MainLauncher = true,
        ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.Keyboard
                               | Android.Content.PM.ConfigChanges.KeyboardHidden
                               | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class MainActivity : Microsoft.Xna.Framework.AndroidGameActivity
    {
        /// <summary>
        /// Static so other code can reach the tracker without the activity; it stays null until
        /// OnCreate runs.
        /// </summary>
        public static Tracker tracker;
        public static AndroidGameActivity Instance;
        // The 800x480 design size that GameAppDelegate sets.
        public const int BufferWidth = 800, BufferHeight = 480;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Instance = this;
            var view = this.Window.DecorView;


            tracker = GoogleAnalytics.GetInstance(this).GetTracker("UA-00000000-0");

            tracker.SetStartSession(true);

            tracker.TrackEvent("Game", "Entered", "1", new Java.Lang.Long(33));


            var application = new CCApplication();
            // StartGame launches through the delegate assigned here, so the assignment has to come
            // first.
            application.ApplicationDelegate = new GameAppDelegate();
            SetContentView(application.AndroidContentView);
            application.StartGame();
        }
    }
}

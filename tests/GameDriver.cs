using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using Android.App;
using Android.Runtime;
using CocosSharp;
using TaltaVan.Logic;

// The game's statics and its settings file are shared: tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace TaltaVan.Tests
{
    /// <summary>
    /// Starts MainActivity as Android would and drives its view as the example does: frames of 1/60 s,
    /// touches at design points and the Back key. What the stand-ins print is kept in Output.
    /// </summary>
    sealed class GameDriver : IDisposable
    {
        readonly StringWriter output = new StringWriter();
        readonly TextWriter console = Console.Out;
        public readonly CCAndroidContentView View;

        /// <summary>Starts the game; unless keepSettings, on a first start (no settings file).</summary>
        public GameDriver(bool keepSettings = false)
        {
            if (!keepSettings)
                DeleteSettings();
            JNIEnv.JavaCalls.Clear();
            Console.SetOut(output);
            View = (CCAndroidContentView)Activity.Start<MainActivity>().ContentView;
            View.RunFrames(2);
        }

        public static IsolatedStorageFile Store { get { return IsolatedStorageFile.GetUserStoreForDomain(); } }

        public static void DeleteSettings()
        {
            if (Store.FileExists("settings"))
                Store.DeleteFile("settings");
        }

        public static GameSettings Settings { get { return GlobalGameSettings.currentSettings; } }

        public string Output { get { return output.ToString(); } }

        /// <summary>What was printed since the last call.</summary>
        public string TakeOutput()
        {
            var text = output.ToString();
            output.GetStringBuilder().Clear();
            return text;
        }

        public CCScene Scene { get { return View.RunningScene; } }

        public void Wait(float seconds) { View.RunFrames((int)Math.Round(seconds * 60)); }

        public void Tap(float x, float y)
        {
            View.TouchBegan(x, y);
            View.RunFrames(1);
            View.TouchEnded(x, y);
            View.RunFrames(1);
        }

        /// <summary>Touch began, moves of at most 5 px a frame, ended.</summary>
        public void Drag(float x1, float y1, float x2, float y2)
        {
            View.Drag(x1, y1, x2, y2);
        }

        public void Back()
        {
            View.PressBack();
            View.RunFrames(1);
        }

        /// <summary>The running scene's nodes, depth first.</summary>
        public IEnumerable<CCNode> Nodes { get { return All(Scene); } }

        static IEnumerable<CCNode> All(CCNode node)
        {
            yield return node;
            foreach (var child in node.Children.ToArray())
                foreach (var n in All(child))
                    yield return n;
        }

        public T Find<T>() where T : CCNode { return Nodes.OfType<T>().FirstOrDefault(); }

        /// <summary>Whether a label of the running scene shows the text.</summary>
        public bool Shows(string text) { return Nodes.OfType<CCLabelTtf>().Any(l => l.Text == text); }

        public void Dispose() { Console.SetOut(console); }
    }
}

// The start: a console program that does Android's part and nothing more. It creates MainActivity as
// Android would, then carries out the commands read from standard input on the game's view.
using System;
using System.Globalization;
using Android.App;
using CocosSharp;
using TaltaVan;

static class Program
{
    static void Main()
    {
        // Activity.Start creates MainActivity the way Android would. The cast assumes its content
        // view is the CocosSharp game view and throws otherwise.
        var activity = Activity.Start<MainActivity>();
        var view = (CCAndroidContentView)activity.ContentView;
        string line;
        // Stops when the game has ended or standard input runs out.
        while (!view.Ended && (line = Console.ReadLine()) != null)
        {
            var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
                continue;
            Console.WriteLine("> " + line.Trim());
            // n[i] holds word i as a number. n[0] stays 0, and a word that does not parse gives 0,
            // so "tap abc 10" taps at (0, 10).
            var n = new float[words.Length];
            for (int i = 1; i < words.Length; i++)
                float.TryParse(words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out n[i]);
            switch (words[0])
            {
                case "quit":
                    return;
                case "tap":
                    // A frame runs between began and ended, so per-frame code sees the touch held
                    // for one frame.
                    view.TouchBegan(n[1], n[2]);
                    view.RunFrames(1);
                    view.TouchEnded(n[1], n[2]);
                    view.RunFrames(1);
                    break;
                case "drag":
                    view.Drag(n[1], n[2], n[3], n[4]);
                    break;
                case "back":
                    view.PressBack();
                    view.RunFrames(1);
                    break;
                case "wait":
                    // Each second becomes 60 frames, rounded: "wait 0.5" runs 30 frames.
                    view.RunFrames((int)Math.Round(n[1] * 60));
                    break;
                case "show":
                    view.Show();
                    break;
                default:
                    Console.WriteLine("unknown command: " + words[0] + " (tap X Y, drag X1 Y1 X2 Y2, back, wait SECONDS, show, quit)");
                    break;
            }
        }
    }
}

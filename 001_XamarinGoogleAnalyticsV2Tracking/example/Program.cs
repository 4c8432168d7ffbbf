// The analytics binding as an app calls it, one block a job. It runs on the Mono.Android stand-in, whose Java
// side prints each call as `java: Class.method(args)`; the lines without that prefix are the values read back.
using System;
using System.Collections.Generic;
using Android.App;
using Java.Lang;
using Xamarin.GoogleAnalyticsV2.Tracking;

static class Program
{
	static void Main ()
	{
		// The instance for the app's context, its trackers and debug mode.
		GoogleAnalytics analytics = GoogleAnalytics.GetInstance (new Activity ());
		Tracker tracker = analytics.GetTracker ("UA-12345-1");
		analytics.DefaultTracker = tracker;
		Console.WriteLine ("default tracker is the tracker: " + (analytics.DefaultTracker == tracker));
		analytics.SetDebug (true);
		Console.WriteLine ("debug: " + analytics.IsDebugEnabled);

		// Hits, and a hit built as a map and sent.
		tracker.SendEvent ("Level", "Completed", "Level 3", new Long (42));
		tracker.SendView ("MainPage");
		tracker.SendTiming ("Loading", 1500, "Textures", "MainPage");
		tracker.SendSocial ("VK", "Share", "http://vk.com/examplegame");
		IDictionary<string, string> hit = tracker.ConstructEvent ("Interface", "SoundTurnOff", null, null);
		hit ["&ec"] = "Interface";
		tracker.Send ("event", hit);

		// Settings, read back.
		tracker.AppId = "org.example.game";
		tracker.SampleRate = 50;
		tracker.Set ("&cd", "Options");
		Console.WriteLine ("AppId: " + tracker.AppId);
		Console.WriteLine ("SampleRate: " + tracker.SampleRate);
		Console.WriteLine ("&cd: " + tracker.Get ("&cd"));

		// A transaction with one item.
		Transaction transaction = new Transaction.Builder ("T-1001", 1990000)
			.SetAffiliation ("In-game shop").SetCurrencyCode ("USD").Build ();
		Transaction.Item item = new Transaction.Item.Builder ("coins-100", "100 coins", 1990000, 1)
			.SetProductCategory ("Coins").Build ();
		transaction.AddItem (item);
		tracker.SendTransaction (transaction);
		Console.WriteLine ("transaction: " + transaction.TransactionId + ", " + transaction.Affiliation + ", "
			+ transaction.CurrencyCode + ", " + transaction.TotalCostInMicros);
		foreach (Transaction.Item i in transaction.Items)
			Console.WriteLine ("item: " + i.SKU + ", " + i.Name + ", " + i.Category + ", " + i.PriceInMicros + " x " + i.Quantity);

		// A Java object seen through an interface's Invoker.
		IExceptionParser parser = tracker.ExceptionParser;
		Console.WriteLine ("exception description: " + (parser.GetDescription ("main", null) ?? "null"));

		analytics.CloseTracker (tracker);
	}
}

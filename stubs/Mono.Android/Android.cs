// Stand-in for Xamarin.Android's Android API (Mono.Android): the activity and its context, window and
// content view, intents and URIs, the bundle, the [Activity] attribute with the enums it takes, and
// ResourceIdManager. Only what the game calls; the console example plays Android's part through Activity.Start.
using System;

namespace Android.App
{
	/// <summary>
	/// On Android the manifest entry of an activity is made from this attribute. Nothing here reads it.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool AlwaysRetainTaskState { get; set; }
		public string Icon { get; set; }
		public string Theme { get; set; }
		public global::Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
		public global::Android.Content.PM.LaunchMode LaunchMode { get; set; }
		public bool MainLauncher { get; set; }
		public global::Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}

	[global::Android.Runtime.Register ("android/app/Activity", DoNotGenerateAcw=true)]
	public class Activity : global::Android.Content.Context
	{
		global::Android.Views.Window window = new global::Android.Views.Window ();

		/// <summary>
		/// Creates the activity as Android does when it launches it: a new instance, then OnCreate with
		/// no saved state.
		/// </summary>
		public static T Start<T> () where T : Activity, new()
		{
			T activity = new T ();
			activity.OnCreate (null);
			return activity;
		}

		protected virtual void OnCreate (global::Android.OS.Bundle savedInstanceState)
		{
		}

		public global::Android.Views.Window Window {
			get { return window; }
		}

		/// <summary>
		/// The view that SetContentView was given last, kept for whoever drives the activity.
		/// </summary>
		public global::Android.Views.View ContentView { get; private set; }

		public void SetContentView (global::Android.Views.View view)
		{
			ContentView = view;
		}

		public void StartActivity (global::Android.Content.Intent intent)
		{
			Console.WriteLine ("intent: " + intent.Action + " " + intent.Data);
		}
	}
}

namespace Android.Content
{
	[global::Android.Runtime.Register ("android/content/Context", DoNotGenerateAcw=true)]
	public class Context : global::Java.Lang.Object
	{
	}

	public class Intent
	{
		public const string ActionView = "android.intent.action.VIEW";

		public Intent (string action, global::Android.Net.Uri uri)
		{
			Action = action;
			Data = uri;
		}

		public string Action { get; private set; }
		public global::Android.Net.Uri Data { get; private set; }
	}
}

namespace Android.Content.PM
{
	public enum ScreenOrientation
	{
		ReverseLandscape,
	}

	public enum LaunchMode
	{
		SingleInstance,
	}

	[Flags]
	public enum ConfigChanges
	{
		Keyboard = 1,
		KeyboardHidden = 2,
		Orientation = 4,
		ScreenSize = 8,
	}
}

namespace Android.Net
{
	public class Uri
	{
		readonly string text;

		Uri (string text)
		{
			this.text = text;
		}

		public static Uri Parse (string uriString)
		{
			return new Uri (uriString);
		}

		public override string ToString ()
		{
			return text;
		}
	}
}

namespace Android.OS
{
	public sealed class Bundle
	{
	}
}

namespace Android.Views
{
	public class View
	{
	}

	public class Window
	{
		readonly View decorView = new View ();

		/// <summary>
		/// The window's top-level view, which holds the activity's content.
		/// </summary>
		public View DecorView {
			get { return decorView; }
		}
	}
}

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		/// <summary>
		/// On Android this renumbers the resource ids that referenced libraries bring into the app's own
		/// numbering. No library here brings resources, so there is nothing to renumber.
		/// </summary>
		public static void UpdateIdValues ()
		{
		}
	}
}

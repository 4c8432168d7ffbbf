/*
 * Drives the analytics binding through its managed members and compares the ordered text list in
 * JNIEnv.JavaCalls with the Java calls each test expects, so both the calls made and their order
 * are checked. Each test clears that list first, either directly or through NewTracker, so calls
 * left by setup or by earlier tests never appear in a comparison. JavaObjectOf wraps a freshly
 * allocated Java object as a managed interface type, so interface wrappers can be reached without
 * a binding method that returns one. CountingTracker is wrapped around an existing tracker handle
 * to check that a managed override and its base call together reach Java exactly once.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Java.Lang;
using Xamarin.GoogleAnalyticsV2.Tracking;
using Xunit;

namespace TaltaVan.Tests
{
    /// <summary>
    /// The analytics binding (jobs 11 to 15) through its public members, on the Mono.Android stand-in,
    /// whose Java side records every call in JNIEnv.JavaCalls.
    /// </summary>
    [Collection("JavaCalls")]
    public class BindingTests
    {
        /// <summary>
        /// Slash-separated JNI package prefix, joined to a class name such as "ServiceManager" or
        /// to a nested one written with '$', as FindClass expects.
        /// </summary>
        const string Package = "com/google/analytics/tracking/android/";

        static Tracker NewTracker()
        {
            // GetInstance and GetTracker are recorded too; the Clear below drops them so a test's
            // expected list starts at its own first call.
            Tracker tracker = GoogleAnalytics.GetInstance(new Activity()).GetTracker("UA-1");
            JNIEnv.JavaCalls.Clear();
            return tracker;
        }

        /// <summary>A Java object of the class, seen through the managed type.</summary>
        static T JavaObjectOf<T>(string javaClass) where T : class, IJavaObject
        {
            // JNI AllocObject creates the instance without running any Java constructor and
            // returns a local reference.
            IntPtr handle = JNIEnv.AllocObject(JNIEnv.FindClass(Package + javaClass));
            // TransferLocalRef hands that local reference to the returned wrapper, which then owns
            // and releases it.
            return Java.Lang.Object.GetObject<T>(handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Wrapped around a tracker's existing handle in
        /// SubclassOverrideReachesJavaOnceThroughTheBaseCall; Calls counts the times the override
        /// runs.
        /// </summary>
        class CountingTracker : Tracker
        {
            public int Calls;

            /// <summary>
            /// No public constructor: instances come only from GetObject, which wraps an existing
            /// handle through this (IntPtr, JniHandleOwnership) signature.
            /// </summary>
            CountingTracker(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer) { }

            public override void TrackEvent(string category, string action, string label, Long value)
            {
                Calls++;
                base.TrackEvent(category, action, label, value);
            }
        }

        [Fact]
        public void GoogleAnalyticsGivesTrackersAndKeepsDebugAndOptOut()
        {
            // Cleared here rather than through NewTracker, because getInstance and getTracker are
            // part of this test's expected list.
            JNIEnv.JavaCalls.Clear();
            GoogleAnalytics analytics = GoogleAnalytics.GetInstance(new Activity());
            Tracker tracker = analytics.GetTracker("UA-1");
            // IsType checks for exactly Tracker, not a subclass.
            Assert.IsType<Tracker>(tracker);
            analytics.DefaultTracker = tracker;
            // Getter and setter are each recorded, and the getter returns the same managed
            // instance that was set.
            Assert.Same(tracker, analytics.DefaultTracker);
            analytics.SetDebug(true);
            Assert.True(analytics.IsDebugEnabled);
            analytics.SetAppOptOut(true);
            analytics.CloseTracker(tracker);

            // Property reads show up as their Java getters, setDefaultTracker then
            // getDefaultTracker and isDebugEnabled, in the order the properties were used.
            Assert.Equal(new[] {
                "GoogleAnalytics.getInstance(Activity)", "GoogleAnalytics.getTracker(UA-1)",
                "GoogleAnalytics.setDefaultTracker(Tracker)", "GoogleAnalytics.getDefaultTracker()",
                "GoogleAnalytics.setDebug(true)", "GoogleAnalytics.isDebugEnabled()",
                "GoogleAnalytics.setAppOptOut(true)", "GoogleAnalytics.closeTracker(Tracker)" }, JNIEnv.JavaCalls);
        }

        [Fact]
        public void TrackerHitsReachJavaWithTheirValues()
        {
            Tracker tracker = NewTracker();
            tracker.TrackEvent("Game", "Entered", "1", new Long(33));
            tracker.SendView("Menu");
            tracker.TrackException("crash", false);
            // A null Long argument is recorded as the text null.
            tracker.SendTiming("load", 1200, "assets", null);
            tracker.SendSocial("vk", "like", "page");
            // The argument is built before the call, so the builder's <init> and build() are
            // recorded ahead of trackTransaction.
            tracker.TrackTransaction(new Transaction.Builder("T1", 100).Build());
            // The returned dictionary is empty here; the entry added to it then shows up as
            // {&ec=Game} when it is sent.
            IDictionary<string, string> hit = tracker.ConstructEvent("Game", "Won", "3", null);
            Assert.Empty(hit);
            hit["&ec"] = "Game";
            tracker.Send("event", hit);

            Assert.Equal(new[] {
                "Tracker.trackEvent(Game, Entered, 1, 33)", "Tracker.sendView(Menu)", "Tracker.trackException(crash, false)",
                "Tracker.sendTiming(load, 1200, assets, null)", "Tracker.sendSocial(vk, like, page)",
                "Transaction$Builder.<init>(T1, 100)", "Transaction$Builder.build()", "Tracker.trackTransaction(Transaction)",
                "Tracker.constructEvent(Game, Won, 3, null)", "Tracker.send(event, {&ec=Game})" }, JNIEnv.JavaCalls);
        }

        [Fact]
        public void TrackerSettingsReadBackWhatWasSet()
        {
            Tracker tracker = NewTracker();
            tracker.AppId = "org.solnoza";
            tracker.SampleRate = 50;
            tracker.UseSecure = true;
            tracker.SetAnonymizeIp(true);
            tracker.Set("&cd", "Menu");
            Assert.Equal("org.solnoza", tracker.AppId);
            Assert.Equal(50, tracker.SampleRate);
            Assert.True(tracker.UseSecure);
            Assert.True(tracker.IsAnonymizeIpEnabled);
            Assert.Equal("Menu", tracker.Get("&cd"));
            // Reading a key that was never set returns null.
            Assert.Null(tracker.Get("&cm"));

            // Only the setters that follow, which have no matching getter, are compared; the reads
            // above were already checked through their values.
            JNIEnv.JavaCalls.Clear();
            tracker.SetAppName("Solnoza");
            tracker.SetCustomDimension(1, "zone0");
            tracker.SetCustomMetric(2, new Long(5));
            // Keys and values are the boxed Java types Integer and Long, and each map is recorded
            // as {key=value}.
            tracker.SetCustomDimensionsAndMetrics(new Dictionary<Integer, string> { { new Integer(1), "zone1" } },
                new Dictionary<Integer, Long> { { new Integer(2), new Long(7) } });
            Assert.Equal(new[] {
                "Tracker.setAppName(Solnoza)", "Tracker.setCustomDimension(1, zone0)", "Tracker.setCustomMetric(2, 5)",
                "Tracker.setCustomDimensionsAndMetrics({1=zone1}, {2=7})" }, JNIEnv.JavaCalls);
        }

        [Fact]
        public void BuildersChainAndBuildWhatTheyWereGiven()
        {
            var builder = new Transaction.Builder("T7", 4200000);
            // Each setter returns the same builder, so calls can be chained.
            Assert.Same(builder, builder.SetAffiliation("shop"));
            Transaction transaction = builder.SetCurrencyCode("RUB").SetShippingCostInMicros(500000).SetTotalTaxInMicros(100000).Build();
            Transaction.Item item = new Transaction.Item.Builder("ball-1", "Ball", 990000, 2).SetProductCategory("toys").Build();
            transaction.AddItem(item);

            // Money values are in micros, for example a total cost of 4200000; the L suffixes make
            // the expected elements long to match the properties.
            Assert.Equal(("T7", "shop", "RUB", 4200000L, 500000L, 100000L), (transaction.TransactionId, transaction.Affiliation,
                transaction.CurrencyCode, transaction.TotalCostInMicros, transaction.ShippingCostInMicros, transaction.TotalTaxInMicros));
            Assert.Equal(("ball-1", "Ball", "toys", 990000L, 2L), (item.SKU, item.Name, item.Category, item.PriceInMicros, item.Quantity));
            // Assert.Single fails unless Items holds exactly one element and returns it, so Same
            // checks it is the item that was added.
            Assert.Same(item, Assert.Single(transaction.Items));
        }

        [Fact]
        public void InvokersCallThroughToTheJavaObject()
        {
            Tracker tracker = NewTracker();
            IExceptionParser parser = tracker.ExceptionParser;
            tracker.ExceptionParser = parser;
            // Get, set and get again hand back one managed instance, and each access is still
            // recorded as its own Java call.
            Assert.Same(parser, tracker.ExceptionParser);
            // The parser's GetDescription returns null here and records its arguments, with the
            // null as null.
            Assert.Null(parser.GetDescription("main", null));
            IServiceManager manager = JavaObjectOf<IServiceManager>("ServiceManager");
            manager.SetDispatchPeriod(30);
            manager.UpdateConnectivityStatus(false);
            manager.Dispatch();
            // The nested Java class uses '$' in FindClass and appears the same way in the recorded
            // call.
            JavaObjectOf<GoogleAnalytics.IAppOptOutCallback>("GoogleAnalytics$AppOptOutCallback").ReportAppOptOut(true);

            Assert.Equal(new[] {
                "Tracker.getExceptionParser()", "Tracker.setExceptionParser(ExceptionParser)", "Tracker.getExceptionParser()",
                "ExceptionParser.getDescription(main, null)", "ServiceManager.setDispatchPeriod(30)",
                "ServiceManager.updateConnectivityStatus(false)", "ServiceManager.dispatch()",
                "GoogleAnalytics$AppOptOutCallback.reportAppOptOut(true)" }, JNIEnv.JavaCalls);
        }

        [Fact]
        public void OptOutInvokerRefusesAnotherClassAndReleasesItsReferencesOnce()
        {
            Tracker tracker = NewTracker();
            // DoNotTransfer leaves the tracker's reference with its own wrapper; the conversion
            // fails because the Java object is a Tracker, not the callback type.
            var error = Assert.Throws<InvalidCastException>(() =>
                Java.Lang.Object.GetObject<GoogleAnalytics.IAppOptOutCallback>(tracker.Handle, JniHandleOwnership.DoNotTransfer));
            // The message gives both classes in dotted Java form, with the nested callback joined
            // by a dot.
            Assert.Equal("Unable to convert instance of type 'com.google.analytics.tracking.android.Tracker' to type "
                + "'com.google.analytics.tracking.android.GoogleAnalytics.AppOptOutCallback'.", error.Message);

            // The stand-in refuses a reference deleted before, so a second Dispose must delete nothing.
            var callback = JavaObjectOf<GoogleAnalytics.IAppOptOutCallback>("GoogleAnalytics$AppOptOutCallback");
            callback.Dispose();
            callback.Dispose();
            // After Dispose the handle reads as IntPtr.Zero.
            Assert.Equal(IntPtr.Zero, callback.Handle);
        }

        [Fact]
        public void SubclassOverrideReachesJavaOnceThroughTheBaseCall()
        {
            // The tracker's handle is wrapped again as the subclass, and DoNotTransfer keeps
            // ownership with the original wrapper.
            var tracker = Java.Lang.Object.GetObject<CountingTracker>(NewTracker().Handle, JniHandleOwnership.DoNotTransfer);
            tracker.TrackEvent("Level", "Quit", "7", new Long(0));

            // One counted call and one recorded trackEvent show the override ran once and its base
            // call reached Java once, with no second dispatch.
            Assert.Equal(1, tracker.Calls);
            Assert.Equal(new[] { "Tracker.trackEvent(Level, Quit, 7, 0)" }, JNIEnv.JavaCalls);
        }
    }
}

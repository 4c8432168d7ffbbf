/*
 * Lets C# code use the Java analytics class through JNI. Each Java-facing member looks up its Java
 * method ID once, keeps it in a static field, and calls Java on the object's Handle. Each
 * overridable member also has a static handler getter that builds a delegate once to a static n_
 * method. Java enters C# through that method, which finds the managed wrapper and forwards to the
 * virtual member, so C# subclasses can override what Java sees. Strings and maps are turned into
 * local JNI references that are deleted after the call, and the nested interface and invoker let a
 * Java callback object be used as IAppOptOutCallback.
 */
using System;
using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GoogleAnalytics", DoNotGenerateAcw=true)]
	public class GoogleAnalytics : global::Java.Lang.Object {
		/// <summary>
		/// Cached JNI reference to the Java class; zero until class_ref is first read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Passing the cache by ref means FindClass fills it on the first read, and later
				// reads reuse the stored handle.
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/GoogleAnalytics", ref java_class_handle);
			}
		}

		/// <summary>
		/// Every instance member reads this and ThresholdType to choose between a virtual and a
		/// non-virtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// GetType() equals this only for instances of exactly this class, not for C# subclasses.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (GoogleAnalytics); }
		}


		/// <summary>
		/// Wraps an existing Java object handle; transfer says whether the wrapper takes over the
		/// reference. There is no public constructor, so instances come from GetInstance or from
		/// Java.
		/// </summary>
		protected GoogleAnalytics (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		/// <summary>
		/// Delegate cache for the Java-to-C# entry of getDefaultTracker; null until the handler
		/// getter first runs.
		/// </summary>
		static Delegate cb_getDefaultTracker;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on the DefaultTracker getter. It creates the delegate on
		/// the first call and returns the same one after that.
		/// </summary>
		static Delegate GetGetDefaultTrackerHandler ()
		{
			if (cb_getDefaultTracker == null)
				cb_getDefaultTracker = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDefaultTracker);
			return cb_getDefaultTracker;
		}

		/// <summary>
		/// Java calls this when it invokes getDefaultTracker on an object backed by C#. Calling the
		/// virtual property lets a C# override supply the tracker.
		/// </summary>
		static IntPtr n_GetDefaultTracker (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer, because the incoming handle stays owned by the JNI caller and the
			// wrapper must not release it.
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed tracker is handed back to Java as a new local reference.
			return JNIEnv.ToLocalJniHandle (__this.DefaultTracker);
		}
#pragma warning restore 0169

		/// <summary>
		/// Delegate cache for the Java-to-C# entry of setDefaultTracker, filled once by the getter
		/// below.
		/// </summary>
		static Delegate cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
#pragma warning disable 0169
		static Delegate GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		/// <summary>
		/// Converts both incoming handles to wrappers without taking ownership, then goes through
		/// the virtual setter so overrides see the new tracker.
		/// </summary>
		static void n_SetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker p0 = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DefaultTracker = p0;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='getDefaultTracker' and count(parameter)=0]"
		public virtual unsafe global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker DefaultTracker {
			// The third Register argument names the handler getter that connects Java calls to
			// n_GetDefaultTracker.
			[Register ("getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;", "GetGetDefaultTrackerHandler")]
			get {
				// Lazy lookup: a zero ID means it has not been resolved yet. The ID is then shared
				// by every instance.
				if (id_getDefaultTracker == IntPtr.Zero)
					id_getDefaultTracker = JNIEnv.GetMethodID (class_ref, "getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;");
				// For exactly this class, a virtual Java call is used. For a C# subclass such as
				// MyAnalytics : GoogleAnalytics, GetType() is MyAnalytics, so the non-virtual
				// branch runs. It calls the Java class's own method, so a C# override that calls
				// base does not loop back into itself through Java dispatch.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (JNIEnv.CallObjectMethod  (Handle, id_getDefaultTracker), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDefaultTracker", "()Lcom/google/analytics/tracking/android/Tracker;")), JniHandleOwnership.TransferLocalRef);
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='setDefaultTracker' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Tracker']]"
			[Register ("setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetSetDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_Handler")]
			set {
				// The setter keeps its own method ID, separate from the getter's.
				if (id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
					id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
				// new JValue(value) passes the tracker's Java handle as the single argument.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDefaultTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# entry of isDebugEnabled.
		/// </summary>
		static Delegate cb_isDebugEnabled;
#pragma warning disable 0169
		static Delegate GetIsDebugEnabledHandler ()
		{
			if (cb_isDebugEnabled == null)
				cb_isDebugEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDebugEnabled);
			return cb_isDebugEnabled;
		}

		/// <summary>
		/// The bool result goes straight back to Java with no handle conversion.
		/// </summary>
		static bool n_IsDebugEnabled (IntPtr jnienv, IntPtr native__this)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsDebugEnabled;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='isDebugEnabled' and count(parameter)=0]"
		public virtual unsafe bool IsDebugEnabled {
			[Register ("isDebugEnabled", "()Z", "GetIsDebugEnabledHandler")]
			get {
				// The method ID is resolved once on first use.
				if (id_isDebugEnabled == IntPtr.Zero)
					id_isDebugEnabled = JNIEnv.GetMethodID (class_ref, "isDebugEnabled", "()Z");
				// In the non-virtual branch the method ID is looked up again on every call instead
				// of using the cached static.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod  (Handle, id_isDebugEnabled);
				else
					return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isDebugEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# entry of closeTracker.
		/// </summary>
		static Delegate cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
#pragma warning disable 0169
		static Delegate GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler ()
		{
			if (cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == null)
				cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_);
			return cb_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		}

		/// <summary>
		/// Forwards the Java call to the virtual CloseTracker with a wrapper that does not own the
		/// tracker handle.
		/// </summary>
		static void n_CloseTracker_Lcom_google_analytics_tracking_android_Tracker_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker p0 = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CloseTracker (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='closeTracker' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Tracker']]"
		[Register ("closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V", "GetCloseTracker_Lcom_google_analytics_tracking_android_Tracker_Handler")]
		public virtual unsafe void CloseTracker (global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker p0)
		{
			// Cached method ID for closeTracker, filled on first use.
			if (id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ == IntPtr.Zero)
				id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_ = JNIEnv.GetMethodID (class_ref, "closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V");
			// The tracker is passed by its Java handle. Which tracker gets closed is decided on
			// the Java side.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "closeTracker", "(Lcom/google/analytics/tracking/android/Tracker;)V"), new JValue (p0));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='getInstance' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[Register ("getInstance", "(Landroid/content/Context;)Lcom/google/analytics/tracking/android/GoogleAnalytics;", "")]
		public static unsafe global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics GetInstance (global::Android.Content.Context p0)
		{
			// Static Java method, so there is no override to respect and no handler getter; the
			// connector in Register is empty.
			if (id_getInstance_Landroid_content_Context_ == IntPtr.Zero)
				id_getInstance_Landroid_content_Context_ = JNIEnv.GetStaticMethodID (class_ref, "getInstance", "(Landroid/content/Context;)Lcom/google/analytics/tracking/android/GoogleAnalytics;");
			// Wraps the returned Java object, taking over its local reference.
			return global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics> (JNIEnv.CallStaticObjectMethod  (class_ref, id_getInstance_Landroid_content_Context_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static method ID for getInstance, declared beside the only member that uses it.
		/// </summary>
		static IntPtr id_getInstance_Landroid_content_Context_;
		/// <summary>
		/// Delegate cache for the Java-to-C# entry of getTracker.
		/// </summary>
		static Delegate cb_getTracker_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetTracker_Ljava_lang_String_Handler ()
		{
			if (cb_getTracker_Ljava_lang_String_ == null)
				cb_getTracker_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetTracker_Ljava_lang_String_);
			return cb_getTracker_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed string, leaving the Java reference with the
		/// caller, then returns the result of the virtual GetTracker as a local handle.
		/// </summary>
		static IntPtr n_GetTracker_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetTracker (p0));
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='getTracker' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;", "GetGetTracker_Ljava_lang_String_Handler")]
		public virtual unsafe global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker GetTracker (string p0)
		{
			// The method ID is looked up once and reused.
			if (id_getTracker_Ljava_lang_String_ == IntPtr.Zero)
				id_getTracker_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;");
			// NewString creates a Java string local reference that this method owns and must free.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The result is held here so the string reference can be deleted before returning.
			global::Xamarin.GoogleAnalyticsV2.Tracking.Tracker __ret;
			// Either branch passes the same native string.
			if (GetType () == ThresholdType)
				__ret = global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (JNIEnv.CallObjectMethod  (Handle, id_getTracker_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Tracker> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTracker", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Tracker;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			// Releases the argument string once the call has returned. The returned tracker has
			// its own reference, so it is not affected.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# entry of requestAppOptOut.
		/// </summary>
		static Delegate cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_;
#pragma warning disable 0169
		static Delegate GetRequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_Handler ()
		{
			if (cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ == null)
				cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_);
			return cb_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_;
		}

		static void n_RequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The callback handle is resolved as the interface. The Register attribute on
			// IAppOptOutCallback names IAppOptOutCallbackInvoker for Java objects that have no C#
			// wrapper yet.
			global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics.IAppOptOutCallback p0 = global::Java.Lang.Object.GetObject<global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics.IAppOptOutCallback> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RequestAppOptOut (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='requestAppOptOut' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.GoogleAnalytics.AppOptOutCallback']]"
		[Register ("requestAppOptOut", "(Lcom/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback;)V", "GetRequestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_Handler")]
		public virtual unsafe void RequestAppOptOut (global::Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics.IAppOptOutCallback p0)
		{
			// The method ID is cached after the first lookup.
			if (id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ == IntPtr.Zero)
				id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_ = JNIEnv.GetMethodID (class_ref, "requestAppOptOut", "(Lcom/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback;)V");
			// The callback is passed by its Java handle, and the Java side later calls
			// reportAppOptOut on it.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "requestAppOptOut", "(Lcom/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# entry of sendHit.
		/// </summary>
		static Delegate cb_sendHit_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSendHit_Ljava_util_Map_Handler ()
		{
			if (cb_sendHit_Ljava_util_Map_ == null)
				cb_sendHit_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SendHit_Ljava_util_Map_);
			return cb_sendHit_Ljava_util_Map_;
		}

		/// <summary>
		/// Java calls this with a java.util.Map of string keys and values.
		/// </summary>
		static void n_SendHit_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// FromJniHandle wraps the Java map as an IDictionary<string, string> without taking
			// ownership.
			global::System.Collections.Generic.IDictionary<string, string> p0 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendHit (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='sendHit' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.String, java.lang.String&gt;']]"
		[Register ("sendHit", "(Ljava/util/Map;)V", "GetSendHit_Ljava_util_Map_Handler")]
		public virtual unsafe void SendHit (global::System.Collections.Generic.IDictionary<string, string> p0)
		{
			// The method ID is resolved once; the Java signature takes a raw Map.
			if (id_sendHit_Ljava_util_Map_ == IntPtr.Zero)
				id_sendHit_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "sendHit", "(Ljava/util/Map;)V");
			// Converts the dictionary into a Java map local reference owned by this method. It is
			// freed after the call below.
			IntPtr native_p0 = global::Android.Runtime.JavaDictionary<string, string>.ToLocalJniHandle (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_sendHit_Ljava_util_Map_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendHit", "(Ljava/util/Map;)V"), new JValue (native_p0));
			// Deletes the local map reference on both branches, after Java has used it.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# entry of setAppOptOut.
		/// </summary>
		static Delegate cb_setAppOptOut_Z;
#pragma warning disable 0169
		static Delegate GetSetAppOptOut_ZHandler ()
		{
			if (cb_setAppOptOut_Z == null)
				cb_setAppOptOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAppOptOut_Z);
			return cb_setAppOptOut_Z;
		}

		/// <summary>
		/// The primitive bool arrives unboxed and is forwarded unchanged.
		/// </summary>
		static void n_SetAppOptOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAppOptOut (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='setAppOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAppOptOut", "(Z)V", "GetSetAppOptOut_ZHandler")]
		public virtual unsafe void SetAppOptOut (bool p0)
		{
			// The "(Z)V" signature is a single boolean argument and a void return.
			if (id_setAppOptOut_Z == IntPtr.Zero)
				id_setAppOptOut_Z = JNIEnv.GetMethodID (class_ref, "setAppOptOut", "(Z)V");
			// Same exact-type dispatch as the other instance members.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setAppOptOut_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppOptOut", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate cache for the Java-to-C# entry of setDebug.
		/// </summary>
		static Delegate cb_setDebug_Z;
#pragma warning disable 0169
		static Delegate GetSetDebug_ZHandler ()
		{
			if (cb_setDebug_Z == null)
				cb_setDebug_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetDebug_Z);
			return cb_setDebug_Z;
		}

		/// <summary>
		/// Forwards the flag to the virtual SetDebug.
		/// </summary>
		static void n_SetDebug_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			GoogleAnalytics __this = global::Java.Lang.Object.GetObject<GoogleAnalytics> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDebug (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/method[@name='setDebug' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setDebug", "(Z)V", "GetSetDebug_ZHandler")]
		public virtual unsafe void SetDebug (bool p0)
		{
			// The method ID is looked up once and reused by all instances.
			if (id_setDebug_Z == IntPtr.Zero)
				id_setDebug_Z = JNIEnv.GetMethodID (class_ref, "setDebug", "(Z)V");
			// The bool is passed as a JValue; nothing needs freeing afterward.
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod  (Handle, id_setDebug_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setDebug", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Static method IDs shared by all instances. Each is zero until its member first runs and
		/// then holds the resolved ID.
		/// </summary>
		static IntPtr id_getDefaultTracker;
		static IntPtr id_setDefaultTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static IntPtr id_isDebugEnabled;
		static IntPtr id_closeTracker_Lcom_google_analytics_tracking_android_Tracker_;
		static IntPtr id_getTracker_Ljava_lang_String_;
		static IntPtr id_requestAppOptOut_Lcom_google_analytics_tracking_android_GoogleAnalytics_AppOptOutCallback_;
		static IntPtr id_sendHit_Ljava_util_Map_;
		static IntPtr id_setAppOptOut_Z;
		static IntPtr id_setDebug_Z;
		// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/interface[@name='GoogleAnalytics.AppOptOutCallback']"
		[Register ("com/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback", "", "Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics/IAppOptOutCallbackInvoker")]
		public interface IAppOptOutCallback : IJavaObject {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='GoogleAnalytics']/interface[@name='GoogleAnalytics.AppOptOutCallback']/method[@name='reportAppOptOut' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("reportAppOptOut", "(Z)V", "GetReportAppOptOut_ZHandler:Xamarin.GoogleAnalyticsV2.Tracking.GoogleAnalytics/IAppOptOutCallbackInvoker, AnalyticsV2")]
			void ReportAppOptOut (bool p0);

		}

		/// <summary>
		/// Wraps a Java object that implements the callback interface, so C# code can call
		/// reportAppOptOut on it.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback", DoNotGenerateAcw=true)]
		internal class IAppOptOutCallbackInvoker : global::Java.Lang.Object, IAppOptOutCallback {

			/// <summary>
			/// Global reference to the wrapped object's own class, not the interface. It serves as
			/// ThresholdClass and for method lookup, and is released in Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Resolves the handle through the runtime, which reuses an existing wrapper or creates
			/// one.
			/// </summary>
			public static IAppOptOutCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IAppOptOutCallback> (handle, transfer);
			}

			/// <summary>
			/// Runs before the base constructor. A handle whose object does not implement the
			/// interface throws InvalidCastException, so no wrapper is built.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.analytics.tracking.android.GoogleAnalytics.AppOptOutCallback"));
				return handle;
			}

			/// <summary>
			/// The class reference is deleted only while it is nonzero and is then zeroed, so a
			/// second Dispose does not delete it again.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// GetObjectClass returns a local reference that would not outlive the current JNI
			/// frame. It is promoted to a global reference for the wrapper's lifetime, and the
			/// local one is freed.
			/// </summary>
			public IAppOptOutCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				this.class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			/// <summary>
			/// This object's concrete Java class, captured in the constructor.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return this.class_ref; }
			}

			/// <summary>
			/// Reports the invoker's own type.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (IAppOptOutCallbackInvoker); }
			}

			/// <summary>
			/// Delegate cache for Java calling reportAppOptOut on a callback written in C#.
			/// </summary>
			static Delegate cb_reportAppOptOut_Z;
#pragma warning disable 0169
			static Delegate GetReportAppOptOut_ZHandler ()
			{
				if (cb_reportAppOptOut_Z == null)
					cb_reportAppOptOut_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ReportAppOptOut_Z);
				return cb_reportAppOptOut_Z;
			}

			/// <summary>
			/// Finds the C# implementation behind the handle and forwards the flag to it.
			/// </summary>
			static void n_ReportAppOptOut_Z (IntPtr jnienv, IntPtr native__this, bool p0)
			{
				IAppOptOutCallback __this = global::Java.Lang.Object.GetObject<IAppOptOutCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ReportAppOptOut (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// An instance field rather than static, because the ID is looked up on this object's
			/// own class, which may differ between instances.
			/// </summary>
			IntPtr id_reportAppOptOut_Z;

			/// <summary>
			/// The interface class, looked up once when the type is initialized; only Validate uses
			/// it.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/GoogleAnalytics$AppOptOutCallback");

			/// <summary>
			/// Always makes a virtual call on the Java object, because the invoker has no override
			/// to skip.
			/// </summary>
			public unsafe void ReportAppOptOut (bool p0)
			{
				// The ID is resolved against this object's class on first use and then reused.
				if (id_reportAppOptOut_Z == IntPtr.Zero)
					id_reportAppOptOut_Z = JNIEnv.GetMethodID (class_ref, "reportAppOptOut", "(Z)V");
				JNIEnv.CallVoidMethod (Handle, id_reportAppOptOut_Z, new JValue (p0));
			}

		}
	}
}

/*
 * Exposes a Java service interface with three void methods to C# through JNI. For a managed
 * implementation, each Register attribute names a static handler getter that lazily creates and
 * caches a delegate to an n_ method. Java calls then land in that n_ method, which finds the
 * managed peer for the Java object and calls the matching C# method, passing the primitive
 * argument straight through. For a Java implementation, IServiceManagerInvoker holds the object's
 * class as a global reference and forwards each C# call to the Java method through a method ID
 * cached per instance.
 */
using System;
using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ServiceManager", "", "Xamarin.GoogleAnalyticsV2.Tracking.IServiceManagerInvoker")]
	public interface IServiceManager : IJavaObject
	{
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']/method[@name='dispatch' and count(parameter)=0]"
		[global::Android.Runtime.Register ("dispatch", "()V", "GetDispatchHandler:Xamarin.GoogleAnalyticsV2.Tracking.IServiceManagerInvoker, AnalyticsV2")]
		void Dispatch ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']/method[@name='setDispatchPeriod' and count(parameter)=1 and parameter[1][@type='int']]"
		[global::Android.Runtime.Register ("setDispatchPeriod", "(I)V", "GetSetDispatchPeriod_IHandler:Xamarin.GoogleAnalyticsV2.Tracking.IServiceManagerInvoker, AnalyticsV2")]
		void SetDispatchPeriod (int p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ServiceManager']/method[@name='updateConnectivityStatus' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("updateConnectivityStatus", "(Z)V", "GetUpdateConnectivityStatus_ZHandler:Xamarin.GoogleAnalyticsV2.Tracking.IServiceManagerInvoker, AnalyticsV2")]
		void UpdateConnectivityStatus (bool p0);
		
	}
	
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ServiceManager", DoNotGenerateAcw=true)]
	class IServiceManagerInvoker : global::Java.Lang.Object, IServiceManager
	{
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/ServiceManager");
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (IServiceManagerInvoker); }
		}
		
		
		IntPtr class_ref;
		
		public static IServiceManager GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IServiceManager> (handle, transfer);
		}
		
		/// <summary>
		/// Captures the wrapped object's runtime class as a global reference and frees the
		/// temporary local reference. All three method-ID lookups below resolve against this class,
		/// so it must be set before any call is forwarded.
		/// </summary>
		public IServiceManagerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Releases the global class reference once, then lets the base class release the object
		/// handle. Zeroing class_ref makes a repeated Dispose harmless.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
		/// <summary>
		/// These are shared by all instances. Each delegate is built the first time its handler
		/// getter is asked for it and is reused for every later request.
		/// </summary>
		static Delegate cb_dispatch;
		static Delegate cb_setDispatchPeriod_I;
		static Delegate cb_updateConnectivityStatus_Z;
#pragma warning disable 0169
		static Delegate GetDispatchHandler ()
		{
			if (cb_dispatch == null)
				cb_dispatch = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Dispatch);
			return cb_dispatch;
		}
		
		/// <summary>
		/// The peer lookup uses DoNotTransfer because the reference to the Java object stays owned
		/// by the Java caller.
		/// </summary>
		static void n_Dispatch (IntPtr jnienv, IntPtr native__this)
		{
			IServiceManager __this = global::Java.Lang.Object.GetObject<IServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Dispatch ();
		}
		
		static Delegate GetSetDispatchPeriod_IHandler ()
		{
			if (cb_setDispatchPeriod_I == null)
				cb_setDispatchPeriod_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetDispatchPeriod_I);
			return cb_setDispatchPeriod_I;
		}
		
		/// <summary>
		/// The int and bool arguments need no conversion, because JNI passes them by value as a
		/// Java int and a Java boolean.
		/// </summary>
		static void n_SetDispatchPeriod_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IServiceManager __this = global::Java.Lang.Object.GetObject<IServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetDispatchPeriod (p0);
		}
		
		static Delegate GetUpdateConnectivityStatus_ZHandler ()
		{
			if (cb_updateConnectivityStatus_Z == null)
				cb_updateConnectivityStatus_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_UpdateConnectivityStatus_Z);
			return cb_updateConnectivityStatus_Z;
		}
		
		static void n_UpdateConnectivityStatus_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			IServiceManager __this = global::Java.Lang.Object.GetObject<IServiceManager> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UpdateConnectivityStatus (p0);
		}
		
		/// <summary>
		/// Each method ID is resolved on the first call through this instance and kept for later
		/// calls, so only the first Dispatch pays for the lookup by name and signature.
		/// </summary>
		IntPtr id_dispatch;
		public void Dispatch ()
		{
			if (id_dispatch == IntPtr.Zero)
				id_dispatch = JNIEnv.GetMethodID (class_ref, "dispatch", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_dispatch);
		}
		
		IntPtr id_setDispatchPeriod_I;
		public void SetDispatchPeriod (int p0)
		{
			if (id_setDispatchPeriod_I == IntPtr.Zero)
				id_setDispatchPeriod_I = JNIEnv.GetMethodID (class_ref, "setDispatchPeriod", "(I)V");
			// No range check happens at this layer. Any int, including zero or a negative value,
			// reaches the Java setDispatchPeriod as given; for example, 30 arrives as 30.
			JNIEnv.CallVoidMethod  (Handle, id_setDispatchPeriod_I, new JValue (p0));
		}
		
		IntPtr id_updateConnectivityStatus_Z;
		public void UpdateConnectivityStatus (bool p0)
		{
			if (id_updateConnectivityStatus_Z == IntPtr.Zero)
				id_updateConnectivityStatus_Z = JNIEnv.GetMethodID (class_ref, "updateConnectivityStatus", "(Z)V");
			// Unlike the string-based bindings, nothing here allocates a Java reference, so there
			// is nothing to free after the call.
			JNIEnv.CallVoidMethod  (Handle, id_updateConnectivityStatus_Z, new JValue (p0));
		}
		
	}
	
}

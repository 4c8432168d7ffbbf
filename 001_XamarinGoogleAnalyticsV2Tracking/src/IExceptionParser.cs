/*
 * Exposes a Java callback interface to C# through JNI, in both directions. When a managed class
 * implements IExceptionParser, Java calls arrive through the handler named in the Register
 * attribute. That handler hands out a cached delegate to
 * n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable, which wraps the Java arguments as
 * managed objects, calls the managed GetDescription and returns its result as a new Java string.
 * When Java supplies its own implementation, IExceptionParserInvoker wraps that object and
 * forwards GetDescription to the Java getDescription method, using a method ID looked up on the
 * object's own class.
 */
using System;
using System.Text;
using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ExceptionParser']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ExceptionParser", "", "Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParserInvoker")]
	public interface IExceptionParser : IJavaObject
	{
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/interface[@name='ExceptionParser']/method[@name='getDescription' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Throwable']]"
		[global::Android.Runtime.Register ("getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;", "GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler:Xamarin.GoogleAnalyticsV2.Tracking.IExceptionParserInvoker, AnalyticsV2")]
		string GetDescription (string p0, global::Java.Lang.Throwable p1);
		
	}
	
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/ExceptionParser", DoNotGenerateAcw=true)]
	class IExceptionParserInvoker : global::Java.Lang.Object, IExceptionParser
	{
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/analytics/tracking/android/ExceptionParser");
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (IExceptionParserInvoker); }
		}
		
		
		IntPtr class_ref;
		
		public static IExceptionParser GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IExceptionParser> (handle, transfer);
		}
		
		/// <summary>
		/// The class reference comes from the wrapped object's runtime class and is promoted to a
		/// global reference so it stays valid after the current JNI frame ends. The local reference
		/// is freed at once, and Dispose releases the global one.
		/// </summary>
		public IExceptionParserInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}
		
		/// <summary>
		/// Zeroing class_ref after the release keeps a second Dispose from deleting the same global
		/// reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}
		
#pragma warning disable 0169
		static Delegate cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
#pragma warning restore 0169
		
		static Delegate GetGetDescription_Ljava_lang_String_Ljava_lang_Throwable_Handler ()
		{
			if (cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == null)
				cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable);
			return cb_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		}
		
		/// <summary>
		/// Java calls this directly. DoNotTransfer leaves the incoming references owned by the Java
		/// caller, and the returned string is a fresh Java reference handed back to that caller.
		/// </summary>
		static IntPtr n_GetDescription_Ljava_lang_String_Ljava_lang_Throwable (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IExceptionParser __this = global::Java.Lang.Object.GetObject<IExceptionParser> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetDescription (p0, p1));
		}
		
		IntPtr id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_;
		public string GetDescription (string p0, global::Java.Lang.Throwable p1)
		{
			// The method ID is looked up once per instance, on the first call, against class_ref.
			if (id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ == IntPtr.Zero)
				id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_ = JNIEnv.GetMethodID (class_ref, "getDescription", "(Ljava/lang/String;Ljava/lang/Throwable;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr __ret = JNIEnv.CallObjectMethod  (Handle, id_getDescription_Ljava_lang_String_Ljava_lang_Throwable_, new JValue (native_p0), new JValue (p1));
			// TransferLocalRef lets GetString release the returned Java reference after converting
			// it. The argument string is freed only after the Java call has finished using it.
			string __result = JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __result;
		}
		
	}
	
}

/*
 * Binds the Java analytics class com/google/analytics/tracking/android/Tracker and its nested
 * SimpleModel to C# through JNI. Each Java method gets three pieces: a method ID looked up on
 * first use, a public virtual C# member that converts arguments and calls into Java, and a static
 * n_ callback whose delegate is built on demand so Java can call back into a C# override. A
 * wrapper whose runtime type is exactly the bound class makes virtual Java calls. A managed
 * subclass calls nonvirtually on ThresholdClass instead. String and map arguments become JNI local
 * references that are released after each call, while Java object arguments pass their existing
 * handles.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Xamarin.GoogleAnalyticsV2.Tracking {

	/// <summary>
	/// Binds this C# class to the Java class at this JNI path. DoNotGenerateAcw keeps the build
	/// from generating a Java callable wrapper for Tracker itself. Because the only constructor is
	/// protected and takes a handle, a Tracker wrapper is always made around a Java object that
	/// already exists.
	/// </summary>
	[Register ("com/google/analytics/tracking/android/Tracker", DoNotGenerateAcw=true)]
	public class Tracker : global::Java.Lang.Object {
		/// <summary>
		/// Holds the resolved Java class handle for Tracker. It is shared by every Tracker wrapper
		/// and by every GetMethodID lookup in this class, and it is a different field from the one
		/// of the same name inside SimpleModel.
		/// </summary>
		static IntPtr java_class_handle;

		/// <summary>
		/// Wraps an existing Java reference. The transfer value tells the base class whether it
		/// takes over and later releases javaReference, or only borrows it and leaves release to
		/// whoever created it.
		/// </summary>
		protected Tracker(IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Resolves the Java class by its JNI path. java_class_handle is passed by ref so the
		/// lookup can store its result there and later reads can reuse it. Every method-ID lookup
		/// in Tracker depends on this value.
		/// </summary>
		static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Tracker", ref java_class_handle);
			}
		}

		/// <summary>
		/// Java class used for nonvirtual calls from managed subclasses. Returning class_ref means
		/// those calls run Tracker's own Java implementation instead of whatever the runtime class
		/// would dispatch to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Every public member compares GetType() with this. When they are equal the wrapper is
		/// exactly Tracker and a normal virtual Java call is safe. A managed subclass takes the
		/// nonvirtual branch, so a Java call cannot dispatch back into its own C# override and
		/// recurse.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (Tracker); }
		}

		/// <summary>
		/// Cached delegate for the getAppId callback. The Register attribute on the AppId getter
		/// names GetGetAppIdHandler as its connector, which is how the runtime finds this delegate
		/// when a Java-side subclass needs it.
		/// </summary>
		static Delegate cb_getAppId;
		static Delegate GetGetAppIdHandler ()
		{
			// Builds the delegate on the first request and returns the same one afterwards.
			// Func<IntPtr, IntPtr, IntPtr> matches the JNI callback shape: the environment
			// pointer, the receiver handle, and the returned string handle.
			if (cb_getAppId == null)
				cb_getAppId = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetAppId));
			return cb_getAppId;
		}

		/// <summary>
		/// Entry point when Java calls getAppId on an object whose C# class overrides AppId. It
		/// finds the managed wrapper for the receiver, reads the virtual property, and turns the
		/// result into a Java string.
		/// </summary>
		static IntPtr n_GetAppId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because the receiver handle belongs to the JNI caller. The wrapper
			// lookup must not release it.
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The string reference from NewString is returned to Java as the callback result, so
			// unlike in the C#-to-Java setter it is not deleted here.
			return JNIEnv.NewString (__this.AppId);
		}

		static Delegate cb_setAppId_Ljava_lang_String_;
		static Delegate GetSetAppId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppId_Ljava_lang_String_ == null)
				cb_setAppId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetAppId_Ljava_lang_String_));
			return cb_setAppId_Ljava_lang_String_;
		}

		/// <summary>
		/// Reverse path for setAppId. It converts the incoming Java string to a C# string and
		/// assigns it through the virtual property, so a C# override of the setter is what runs.
		/// </summary>
		static void n_SetAppId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer leaves release of the incoming string handle to the JNI caller. This
			// method only reads it.
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AppId = value;
		}

		/// <summary>
		/// Method IDs start at IntPtr.Zero, which marks them as not yet looked up. The first access
		/// resolves them against class_ref, and later accesses reuse the stored ID.
		/// </summary>
		static IntPtr id_getAppId;
		static IntPtr id_setAppId_Ljava_lang_String_;
		/// <summary>
		/// App ID of the Java tracker. Both accessors follow the same three steps: make sure the
		/// method ID is known, pick virtual or nonvirtual dispatch, then convert the value across
		/// JNI.
		/// </summary>
		public virtual string AppId {
			[Register ("getAppId", "()Ljava/lang/String;", "GetGetAppIdHandler")]
			get {
				// Signature ()Ljava/lang/String; means no parameters and a String result.
				if (id_getAppId == IntPtr.Zero)
					id_getAppId = JNIEnv.GetMethodID (class_ref, "getAppId", "()Ljava/lang/String;");
				// The object is exactly Tracker, so a plain virtual call is made with the cached
				// ID.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppId), JniHandleOwnership.TransferLocalRef);
				// Subclass path. The method ID is looked up again on ThresholdClass on every call
				// instead of being cached. TransferLocalRef lets GetString release the returned
				// local reference once it has converted it.
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAppId", "(Ljava/lang/String;)V", "GetSetAppId_Ljava_lang_String_Handler")]
			set {
				// Signature (Ljava/lang/String;)V takes one String and returns void.
				if (id_setAppId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppId", "(Ljava/lang/String;)V");
				// The Java string is created before the dispatch choice, so both branches pass the
				// same handle. It must stay valid until the call returns.
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAppId_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppId", "(Ljava/lang/String;)V"), new JValue (native_value));
				// Releases the local reference made by NewString. Without this, repeated
				// assignments would keep adding local references to the current JNI frame, which
				// has a limited capacity.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate for getAppInstallerId, built lazily in the same way as cb_getAppId. The
		/// getter's Register attribute names GetGetAppInstallerIdHandler as its connector.
		/// </summary>
		static Delegate cb_getAppInstallerId;
		static Delegate GetGetAppInstallerIdHandler ()
		{
			if (cb_getAppInstallerId == null)
				cb_getAppInstallerId = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetAppInstallerId));
			return cb_getAppInstallerId;
		}

		/// <summary>
		/// Called from Java when getAppInstallerId is overridden in C#. It returns a new Java
		/// string built from the virtual AppInstallerId property.
		/// </summary>
		static IntPtr n_GetAppInstallerId (IntPtr jnienv, IntPtr native__this)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AppInstallerId);
		}

		static Delegate cb_setAppInstallerId_Ljava_lang_String_;
		static Delegate GetSetAppInstallerId_Ljava_lang_String_Handler ()
		{
			if (cb_setAppInstallerId_Ljava_lang_String_ == null)
				cb_setAppInstallerId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetAppInstallerId_Ljava_lang_String_));
			return cb_setAppInstallerId_Ljava_lang_String_;
		}

		/// <summary>
		/// Receives setAppInstallerId from Java. native_value is turned into a C# string before the
		/// virtual setter runs.
		/// </summary>
		static void n_SetAppInstallerId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_value, JniHandleOwnership.DoNotTransfer);
			__this.AppInstallerId = value;
		}

		static IntPtr id_getAppInstallerId;
		static IntPtr id_setAppInstallerId_Ljava_lang_String_;
		/// <summary>
		/// Installer ID of the Java tracker. It mirrors AppId step for step, and only the Java
		/// method names in the lookups differ.
		/// </summary>
		public virtual string AppInstallerId {
			[Register ("getAppInstallerId", "()Ljava/lang/String;", "GetGetAppInstallerIdHandler")]
			get {
				if (id_getAppInstallerId == IntPtr.Zero)
					id_getAppInstallerId = JNIEnv.GetMethodID (class_ref, "getAppInstallerId", "()Ljava/lang/String;");
				// Virtual call when the wrapper is exactly Tracker, for example a wrapper made
				// around a plain Java tracker object.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getAppInstallerId), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAppInstallerId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setAppInstallerId", "(Ljava/lang/String;)V", "GetSetAppInstallerId_Ljava_lang_String_Handler")]
			set {
				if (id_setAppInstallerId_Ljava_lang_String_ == IntPtr.Zero)
					id_setAppInstallerId_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppInstallerId", "(Ljava/lang/String;)V");
				// Created before dispatch so either branch can pass it, and deleted only after
				// that branch has returned.
				IntPtr native_value = JNIEnv.NewString (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAppInstallerId_Ljava_lang_String_, new JValue (native_value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppInstallerId", "(Ljava/lang/String;)V"), new JValue (native_value));
				// Balances the NewString above. It runs after both the virtual and the nonvirtual
				// branch.
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Delegate for getExceptionParser. The Java return type is the ExceptionParser interface
		/// rather than a string, so the callback returns an object handle.
		/// </summary>
		static Delegate cb_getExceptionParser;
		static Delegate GetGetExceptionParserHandler ()
		{
			if (cb_getExceptionParser == null)
				cb_getExceptionParser = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetExceptionParser));
			return cb_getExceptionParser;
		}

		/// <summary>
		/// Returns the C# ExceptionParser as a local JNI handle through ToLocalJniHandle, so Java
		/// receives a reference it can use as the callback result.
		/// </summary>
		static IntPtr n_GetExceptionParser (IntPtr jnienv, IntPtr native__this)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.ExceptionParser);
		}

		static Delegate cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		static Delegate GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler ()
		{
			if (cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == null)
				cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_));
			return cb_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		}

		/// <summary>
		/// Java-side setExceptionParser on a C# override lands here. The interface handle is mapped
		/// to an IExceptionParser wrapper and assigned through the virtual property.
		/// </summary>
		static void n_SetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ (IntPtr jnienv, IntPtr native__this, IntPtr native_value)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject<IExceptionParser> finds or makes the managed wrapper for the Java object.
			// DoNotTransfer keeps ownership of the handle with the caller.
			IExceptionParser value = global::Java.Lang.Object.GetObject<IExceptionParser> (native_value, JniHandleOwnership.DoNotTransfer);
			__this.ExceptionParser = value;
		}

		static IntPtr id_getExceptionParser;
		static IntPtr id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_;
		/// <summary>
		/// Exception parser held by the Java tracker. The value is a Java object, so unlike the
		/// string properties no temporary reference is created or deleted in either accessor.
		/// </summary>
		public virtual IExceptionParser ExceptionParser {
			[Register ("getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;", "GetGetExceptionParserHandler")]
			get {
				if (id_getExceptionParser == IntPtr.Zero)
					id_getExceptionParser = JNIEnv.GetMethodID (class_ref, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;");
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<IExceptionParser> (JNIEnv.CallObjectMethod (Handle, id_getExceptionParser), JniHandleOwnership.TransferLocalRef);
				// Nonvirtual read for subclasses. As in the virtual branch, the wrapper takes over
				// the returned reference (TransferLocalRef).
				return global::Java.Lang.Object.GetObject<IExceptionParser> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getExceptionParser", "()Lcom/google/analytics/tracking/android/ExceptionParser;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V", "GetSetExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_Handler")]
			set {
				if (id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ == IntPtr.Zero)
					id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_ = JNIEnv.GetMethodID (class_ref, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V");
				// The parser goes into JValue with its own existing handle. Nothing is allocated
				// here, which is why the setter ends without a DeleteLocalRef.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setExceptionParser_Lcom_google_analytics_tracking_android_ExceptionParser_, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setExceptionParser", "(Lcom/google/analytics/tracking/android/ExceptionParser;)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Func&lt;IntPtr, IntPtr, bool&gt; matches the boolean return of isAnonymizeIpEnabled. No
		/// reference handling is needed for a primitive result.
		/// </summary>
		static Delegate cb_isAnonymizeIpEnabled;
		static Delegate GetIsAnonymizeIpEnabledHandler ()
		{
			if (cb_isAnonymizeIpEnabled == null)
				cb_isAnonymizeIpEnabled = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsAnonymizeIpEnabled));
			return cb_isAnonymizeIpEnabled;
		}

		/// <summary>
		/// Lets Java read a C# override of IsAnonymizeIpEnabled. The bool goes back as a JNI
		/// boolean value.
		/// </summary>
		static bool n_IsAnonymizeIpEnabled (IntPtr jnienv, IntPtr native__this)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAnonymizeIpEnabled;
		}

		static IntPtr id_isAnonymizeIpEnabled;
		/// <summary>
		/// Read-only property. This class has no matching setter, and setAnonymizeIp is bound
		/// separately as the SetAnonymizeIp method.
		/// </summary>
		public virtual bool IsAnonymizeIpEnabled {
			[Register ("isAnonymizeIpEnabled", "()Z", "GetIsAnonymizeIpEnabledHandler")]
			get {
				// ()Z means no arguments and a boolean result.
				if (id_isAnonymizeIpEnabled == IntPtr.Zero)
					id_isAnonymizeIpEnabled = JNIEnv.GetMethodID (class_ref, "isAnonymizeIpEnabled", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isAnonymizeIpEnabled);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAnonymizeIpEnabled", "()Z"));
			}
		}

		/// <summary>
		/// Delegate for getSampleRate. The double result travels by value.
		/// </summary>
		static Delegate cb_getSampleRate;
		static Delegate GetGetSampleRateHandler ()
		{
			if (cb_getSampleRate == null)
				cb_getSampleRate = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, double> (n_GetSampleRate));
			return cb_getSampleRate;
		}

		/// <summary>
		/// Returns the C# override's SampleRate straight to Java. A double needs no conversion.
		/// </summary>
		static double n_GetSampleRate (IntPtr jnienv, IntPtr native__this)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SampleRate;
		}

		static Delegate cb_setSampleRate_D;
		static Delegate GetSetSampleRate_DHandler ()
		{
			if (cb_setSampleRate_D == null)
				cb_setSampleRate_D = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, double> (n_SetSampleRate_D));
			return cb_setSampleRate_D;
		}

		/// <summary>
		/// Java-to-C# path for setSampleRate. The double arrives as a plain parameter, so there is
		/// no handle to unwrap or release.
		/// </summary>
		static void n_SetSampleRate_D (IntPtr jnienv, IntPtr native__this, double value)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SampleRate = value;
		}

		static IntPtr id_getSampleRate;
		static IntPtr id_setSampleRate_D;
		/// <summary>
		/// Sample rate as a double, read with ()D and written with (D)V. No range is checked here,
		/// so any assigned value, including a negative one, reaches setSampleRate unchanged.
		/// </summary>
		public virtual double SampleRate {
			[Register ("getSampleRate", "()D", "GetGetSampleRateHandler")]
			get {
				if (id_getSampleRate == IntPtr.Zero)
					id_getSampleRate = JNIEnv.GetMethodID (class_ref, "getSampleRate", "()D");
				if (GetType () == ThresholdType)
					return JNIEnv.CallDoubleMethod (Handle, id_getSampleRate);
				return JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSampleRate", "()D"));
			}
			[Register ("setSampleRate", "(D)V", "GetSetSampleRate_DHandler")]
			set {
				if (id_setSampleRate_D == IntPtr.Zero)
					id_setSampleRate_D = JNIEnv.GetMethodID (class_ref, "setSampleRate", "(D)V");
				// new JValue(value) carries the double by value. No local reference exists, so
				// nothing follows the call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSampleRate_D, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSampleRate", "(D)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Delegate for getTrackingId. There is no setter delegate because the property below has
		/// only a getter.
		/// </summary>
		static Delegate cb_getTrackingId;
		static Delegate GetGetTrackingIdHandler ()
		{
			if (cb_getTrackingId == null)
				cb_getTrackingId = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetTrackingId));
			return cb_getTrackingId;
		}

		/// <summary>
		/// Returns the tracking ID from a C# override as a new Java string.
		/// </summary>
		static IntPtr n_GetTrackingId (IntPtr jnienv, IntPtr native__this)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TrackingId);
		}

		static IntPtr id_getTrackingId;
		/// <summary>
		/// Read-only tracking ID. No setTrackingId binding exists in this class.
		/// </summary>
		public virtual string TrackingId {
			[Register ("getTrackingId", "()Ljava/lang/String;", "GetGetTrackingIdHandler")]
			get {
				if (id_getTrackingId == IntPtr.Zero)
					id_getTrackingId = JNIEnv.GetMethodID (class_ref, "getTrackingId", "()Ljava/lang/String;");
				// Same string conversion as AppId. The returned local reference is handed to
				// GetString with TransferLocalRef.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTrackingId), JniHandleOwnership.TransferLocalRef);
				return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackingId", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The delegates for the isUseSecure/setUseSecure pair follow the same build-once pattern
		/// as the other accessors.
		/// </summary>
		static Delegate cb_isUseSecure;
		static Delegate GetIsUseSecureHandler ()
		{
			if (cb_isUseSecure == null)
				cb_isUseSecure = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, bool> (n_IsUseSecure));
			return cb_isUseSecure;
		}

		/// <summary>
		/// Lets Java read a C# override of UseSecure.
		/// </summary>
		static bool n_IsUseSecure (IntPtr jnienv, IntPtr native__this)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.UseSecure;
		}

		static Delegate cb_setUseSecure_Z;
		static Delegate GetSetUseSecure_ZHandler ()
		{
			if (cb_setUseSecure_Z == null)
				cb_setUseSecure_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetUseSecure_Z));
			return cb_setUseSecure_Z;
		}

		/// <summary>
		/// A Java setUseSecure call on a C# override lands here with the boolean already unpacked.
		/// </summary>
		static void n_SetUseSecure_Z (IntPtr jnienv, IntPtr native__this, bool value)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UseSecure = value;
		}

		static IntPtr id_isUseSecure;
		static IntPtr id_setUseSecure_Z;
		/// <summary>
		/// Boolean property mapped to isUseSecure ()Z and setUseSecure (Z)V. The Java getter
		/// carries an is prefix that the C# property name drops.
		/// </summary>
		public virtual bool UseSecure {
			[Register ("isUseSecure", "()Z", "GetIsUseSecureHandler")]
			get {
				if (id_isUseSecure == IntPtr.Zero)
					id_isUseSecure = JNIEnv.GetMethodID (class_ref, "isUseSecure", "()Z");
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isUseSecure);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isUseSecure", "()Z"));
			}
			[Register ("setUseSecure", "(Z)V", "GetSetUseSecure_ZHandler")]
			set {
				if (id_setUseSecure_Z == IntPtr.Zero)
					id_setUseSecure_Z = JNIEnv.GetMethodID (class_ref, "setUseSecure", "(Z)V");
				// Both branches pass the boolean by value, and no cleanup follows.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setUseSecure_Z, new JValue (value));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUseSecure", "(Z)V"), new JValue (value));
			}
		}

		/// <summary>
		/// Delegate for close(). It is an Action&lt;IntPtr, IntPtr&gt; because close has no
		/// arguments and no result.
		/// </summary>
		static Delegate cb_close;
		static Delegate GetCloseHandler ()
		{
			if (cb_close == null)
				cb_close = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Close));
			return cb_close;
		}

		/// <summary>
		/// Forwards a Java close() call to the C# Close override.
		/// </summary>
		static void n_Close (IntPtr jnienv, IntPtr native__this)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Close ();
		}

		static IntPtr id_close;
		/// <summary>
		/// Calls the Java close() method. It does not dispose the C# wrapper: Handle keeps its
		/// value and later calls still reach the same Java object.
		/// </summary>
		[Register ("close", "()V", "GetCloseHandler")]
		public virtual void Close ()
		{
			// ()V means no parameters and a void result.
			if (id_close == IntPtr.Zero)
				id_close = JNIEnv.GetMethodID (class_ref, "close", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_close);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "close", "()V"));
		}

		/// <summary>
		/// Delegate for constructEvent. Its seven type arguments are the environment, the receiver,
		/// four argument handles, and the returned Map handle.
		/// </summary>
		static Delegate cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		static Delegate GetConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_ConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_));
			return cb_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Called when Java invokes constructEvent on a C# override. Three strings and a
		/// java.lang.Long are unwrapped, and the resulting dictionary goes back as a Java Map
		/// handle.
		/// </summary>
		static IntPtr n_ConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			// p3 stays a Java Long wrapper rather than a C# long, which matches the boxed
			// Ljava/lang/Long; parameter instead of a primitive J.
			global::Java.Lang.Long p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle turns the C# dictionary into a local Java Map reference, which Java
			// receives as the callback's return value.
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructEvent (p0, p1, p2, p3));
		}

		static IntPtr id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		/// <summary>
		/// Calls Java constructEvent and returns the resulting Map as a C# string dictionary.
		/// Decoded signature: (String, String, String, Long) returning java.util.Map.
		/// </summary>
		[Register ("constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;", "GetConstructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual IDictionary<string, string> ConstructEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			if (id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;");
			// Local string references for p0 through p2. p3 is already a Java object and is passed
			// by its own handle.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IDictionary<string, string> __ret;
			// The result is stored in __ret instead of being returned at once, so the three string
			// references can be deleted before leaving.
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "constructEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)Ljava/util/Map;"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3)), JniHandleOwnership.TransferLocalRef);
			// Cleanup runs after the Java call in both branches. Deleting any of these before the
			// call would leave Java reading released references.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// Func&lt;IntPtr, IntPtr, IntPtr, bool, IntPtr&gt; stands for the environment, the
		/// receiver, the string handle, the boolean flag, and the returned Map handle.
		/// </summary>
		static Delegate cb_constructException_Ljava_lang_String_Z;
		static Delegate GetConstructException_Ljava_lang_String_ZHandler ()
		{
			if (cb_constructException_Ljava_lang_String_Z == null)
				cb_constructException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, bool, IntPtr> (n_ConstructException_Ljava_lang_String_Z));
			return cb_constructException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Java-side entry for constructException on a C# override. The boolean p1 arrives unboxed
		/// and is passed on unchanged.
		/// </summary>
		static IntPtr n_ConstructException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructException (p0, p1));
		}

		static IntPtr id_constructException_Ljava_lang_String_Z;
		/// <summary>
		/// Calls constructException(String, boolean) and wraps the returned Java Map as a C#
		/// dictionary that takes over the local reference (TransferLocalRef).
		/// </summary>
		[Register ("constructException", "(Ljava/lang/String;Z)Ljava/util/Map;", "GetConstructException_Ljava_lang_String_ZHandler")]
		public virtual IDictionary<string, string> ConstructException (string p0, bool p1)
		{
			if (id_constructException_Ljava_lang_String_Z == IntPtr.Zero)
				id_constructException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "constructException", "(Ljava/lang/String;Z)Ljava/util/Map;");
			// Only p0 needs a temporary reference, because p1 is a primitive.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IDictionary<string, string> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "constructException", "(Ljava/lang/String;Z)Ljava/util/Map;"), new JValue (native_p0), new JValue (p1)), JniHandleOwnership.TransferLocalRef);
			// Released after __ret has been built from the Java result.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for constructRawException, which takes string, Throwable and boolean arguments
		/// and returns a map.
		/// </summary>
		static Delegate cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		static Delegate GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, bool, IntPtr> (n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z));
			return cb_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Unwraps the string and the Throwable handle. The Throwable is wrapped with
		/// GetObject&lt;Throwable&gt; so the override receives a managed Java.Lang.Throwable.
		/// </summary>
		static IntPtr n_ConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructRawException (p0, p1, p2));
		}

		static IntPtr id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		/// <summary>
		/// Forwards to constructRawException(String, Throwable, boolean). p1 is passed by its
		/// existing handle, so only native_p0 is created and later released.
		/// </summary>
		[Register ("constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;", "GetConstructRawException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual IDictionary<string, string> ConstructRawException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			if (id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IDictionary<string, string> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructRawException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "constructRawException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)Ljava/util/Map;"), new JValue (native_p0), new JValue (p1), new JValue (p2)), JniHandleOwnership.TransferLocalRef);
			// Releases the single string reference once the map has been wrapped.
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate with six type arguments: environment, receiver, three string handles, and the
		/// Map result of constructSocial.
		/// </summary>
		static Delegate cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_ConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
			return cb_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the three incoming string handles and returns the dictionary from the C#
		/// ConstructSocial as a local Map reference.
		/// </summary>
		static IntPtr n_ConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructSocial (p0, p1, p2));
		}

		static IntPtr id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Builds a map through Java constructSocial(String, String, String). Three local string
		/// references are created, used in the call, and then deleted.
		/// </summary>
		[Register ("constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetConstructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual IDictionary<string, string> ConstructSocial (string p0, string p1, string p2)
		{
			if (id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IDictionary<string, string> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "constructSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)Ljava/util/Map;"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2)), JniHandleOwnership.TransferLocalRef);
			// JNI imposes no order on these releases. What matters is that each one happens after
			// the call.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
			return __ret;
		}

		/// <summary>
		/// J in the signature is a primitive long, so the delegate carries long p1 by value between
		/// string handles: Func&lt;IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr&gt;.
		/// </summary>
		static Delegate cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		static Delegate GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr, IntPtr> (n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_));
			return cb_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Only p0, p2 and p3 are handles to convert. p1 is used as given.
		/// </summary>
		static IntPtr n_ConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTiming (p0, p1, p2, p3));
		}

		static IntPtr id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Decoded signature: (String p0, long p1, String p2, String p3) returning Map. The JValue
		/// arguments must follow this order exactly. Swapping p1 and p2, for example, would put a
		/// string handle where Java expects a long.
		/// </summary>
		[Register ("constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;", "GetConstructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual IDictionary<string, string> ConstructTiming (string p0, long p1, string p2, string p3)
		{
			if (id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;");
			// Three string references are made, skipping p1 because a long needs none.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			IDictionary<string, string> __ret;
			if (GetType () == ThresholdType)
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "constructTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)Ljava/util/Map;"), new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3)), JniHandleOwnership.TransferLocalRef);
			// Releases the three strings, again leaving out p1.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
			return __ret;
		}

		/// <summary>
		/// Delegate for constructTransaction, which takes one Transaction object and returns a map.
		/// </summary>
		static Delegate cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		static Delegate GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_));
			return cb_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Wraps the incoming Transaction handle with GetObject&lt;Transaction&gt; before calling
		/// the C# override, then returns its dictionary as a Map handle.
		/// </summary>
		static IntPtr n_ConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Transaction p0 = global::Java.Lang.Object.GetObject<Transaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			return JavaDictionary<string, string>.ToLocalJniHandle (__this.ConstructTransaction (p0));
		}

		static IntPtr id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		/// <summary>
		/// Builds a map from a Transaction through Java constructTransaction. No temporary
		/// references are made, so each branch returns its result directly without a __ret
		/// variable.
		/// </summary>
		[Register ("constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;", "GetConstructTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual IDictionary<string, string> ConstructTransaction (Transaction p0)
		{
			if (id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;");
			if (GetType () == ThresholdType)
				return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_constructTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "constructTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)Ljava/util/Map;"), new JValue (p0)), JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Delegate for get(String), a keyed lookup that returns a string.
		/// </summary>
		static Delegate cb_get_Ljava_lang_String_;
		static Delegate GetGet_Ljava_lang_String_Handler ()
		{
			if (cb_get_Ljava_lang_String_ == null)
				cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Get_Ljava_lang_String_));
			return cb_get_Ljava_lang_String_;
		}

		/// <summary>
		/// Java asking a C# override for a value by key. The C# result is handed back as a new Java
		/// string.
		/// </summary>
		static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Get (p0));
		}

		static IntPtr id_get_Ljava_lang_String_;
		/// <summary>
		/// Reads one value by key from the Java tracker. The key becomes a local reference, the
		/// Java string result is converted with TransferLocalRef, and the key reference is released
		/// before __ret is returned.
		/// </summary>
		[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
		public virtual string Get (string p0)
		{
			if (id_get_Ljava_lang_String_ == IntPtr.Zero)
				id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			string __ret;
			if (GetType () == ThresholdType)
				__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			else
				__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Delegate for send(String, Map). It is an Action because the Java method returns void.
		/// </summary>
		static Delegate cb_send_Ljava_lang_String_Ljava_util_Map_;
		static Delegate GetSend_Ljava_lang_String_Ljava_util_Map_Handler ()
		{
			if (cb_send_Ljava_lang_String_Ljava_util_Map_ == null)
				cb_send_Ljava_lang_String_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_Send_Ljava_lang_String_Ljava_util_Map_));
			return cb_send_Ljava_lang_String_Ljava_util_Map_;
		}

		/// <summary>
		/// Converts the string and the Map handle and calls the C# Send override. The map is
		/// wrapped with DoNotTransfer, which leaves the incoming reference with its caller.
		/// </summary>
		static void n_Send_Ljava_lang_String_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			IDictionary<string, string> p1 = JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Send (p0, p1);
		}

		static IntPtr id_send_Ljava_lang_String_Ljava_util_Map_;
		/// <summary>
		/// Passes a string and a string map to Java send. Both arguments become local references
		/// first, and both are released after the call.
		/// </summary>
		[Register ("send", "(Ljava/lang/String;Ljava/util/Map;)V", "GetSend_Ljava_lang_String_Ljava_util_Map_Handler")]
		public virtual void Send (string p0, IDictionary<string, string> p1)
		{
			if (id_send_Ljava_lang_String_Ljava_util_Map_ == IntPtr.Zero)
				id_send_Ljava_lang_String_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "send", "(Ljava/lang/String;Ljava/util/Map;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// ToLocalJniHandle produces a local Java Map reference from the C# dictionary. That is
			// why it is deleted with DeleteLocalRef just like the string.
			IntPtr native_p1 = JavaDictionary<string, string>.ToLocalJniHandle (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_send_Ljava_lang_String_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "send", "(Ljava/lang/String;Ljava/util/Map;)V"), new JValue (native_p0), new JValue (native_p1));
			// Both references are released only after either branch has finished using them.
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate for sendEvent. It has the same argument shape as constructEvent but no return
		/// value.
		/// </summary>
		static Delegate cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		static Delegate GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_));
			return cb_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Routes a Java sendEvent call into the C# override after unwrapping three strings and the
		/// Long.
		/// </summary>
		static void n_SendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SendEvent (p0, p1, p2, p3);
		}

		static IntPtr id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		/// <summary>
		/// Calls Java sendEvent(String, String, String, Long). Compared with ConstructEvent nothing
		/// comes back, so there is no __ret and cleanup is the last step.
		/// </summary>
		[Register ("sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V", "GetSendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual void SendEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			if (id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			// p3 needs no temporary reference because it is already a Java object.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// First of two sendException overloads. This one takes a string and a boolean, with
		/// signature (Ljava/lang/String;Z)V.
		/// </summary>
		static Delegate cb_sendException_Ljava_lang_String_Z;
		static Delegate GetSendException_Ljava_lang_String_ZHandler ()
		{
			if (cb_sendException_Ljava_lang_String_Z == null)
				cb_sendException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, bool> (n_SendException_Ljava_lang_String_Z));
			return cb_sendException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Unwraps the string and passes the boolean as it arrived to the two-argument C# overload.
		/// </summary>
		static void n_SendException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendException (p0, p1);
		}

		static IntPtr id_sendException_Ljava_lang_String_Z;
		/// <summary>
		/// Calls the two-argument sendException. Both overloads share the Java name, so the
		/// signature given to GetMethodID is what selects this one.
		/// </summary>
		[Register ("sendException", "(Ljava/lang/String;Z)V", "GetSendException_Ljava_lang_String_ZHandler")]
		public virtual void SendException (string p0, bool p1)
		{
			if (id_sendException_Ljava_lang_String_Z == IntPtr.Zero)
				id_sendException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "sendException", "(Ljava/lang/String;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendException", "(Ljava/lang/String;Z)V"), new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Second sendException overload, with a Throwable between the string and the boolean:
		/// (Ljava/lang/String;Ljava/lang/Throwable;Z)V.
		/// </summary>
		static Delegate cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		static Delegate GetSendException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, bool> (n_SendException_Ljava_lang_String_Ljava_lang_Throwable_Z));
			return cb_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Each overload has its own n_ callback, delegate field and method-ID field, so the two
		/// sendException variants never share a cached ID.
		/// </summary>
		static void n_SendException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SendException (p0, p1, p2);
		}

		static IntPtr id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		/// <summary>
		/// Three-argument overload. Only the string gets a temporary reference; the Throwable and
		/// the boolean are passed as they are.
		/// </summary>
		[Register ("sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetSendException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual void SendException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			if (id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V"), new JValue (native_p0), new JValue (p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for sendSocial with three string handles and no result.
		/// </summary>
		static Delegate cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetSendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_SendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
			return cb_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts three borrowed string handles and calls the C# SendSocial override.
		/// </summary>
		static void n_SendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.SendSocial (p0, p1, p2);
		}

		static IntPtr id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Void counterpart of ConstructSocial with the same argument handling: three strings in,
		/// all three released after the call.
		/// </summary>
		[Register ("sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetSendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual void SendSocial (string p0, string p1, string p2)
		{
			if (id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Timing delegate that carries a long between string handles, as constructTiming's does.
		/// </summary>
		static Delegate cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		static Delegate GetSendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr> (n_SendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_));
			return cb_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps p0, p2 and p3. The long p1 is passed straight through to the C# override.
		/// </summary>
		static void n_SendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.SendTiming (p0, p1, p2, p3);
		}

		static IntPtr id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Void counterpart of ConstructTiming. The long p1 goes by value in the second JValue
		/// position, matching J in the signature.
		/// </summary>
		[Register ("sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V", "GetSendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual void SendTiming (string p0, long p1, string p2, string p3)
		{
			if (id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Delegate for sendTransaction, which takes a single Transaction and has no result.
		/// </summary>
		static Delegate cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		static Delegate GetSendTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SendTransaction_Lcom_google_analytics_tracking_android_Transaction_));
			return cb_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Wraps the Transaction handle and calls the C# SendTransaction override.
		/// </summary>
		static void n_SendTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Transaction p0 = global::Java.Lang.Object.GetObject<Transaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendTransaction (p0);
		}

		static IntPtr id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		/// <summary>
		/// Sends a Transaction through Java sendTransaction. No temporary reference is made, so
		/// there is nothing to release.
		/// </summary>
		[Register ("sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V", "GetSendTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual void SendTransaction (Transaction p0)
		{
			if (id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for the sendView overload that takes no arguments.
		/// </summary>
		static Delegate cb_sendView;
		static Delegate GetSendViewHandler ()
		{
			if (cb_sendView == null)
				cb_sendView = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_SendView));
			return cb_sendView;
		}

		/// <summary>
		/// Forwards a Java sendView() call to the parameterless C# override.
		/// </summary>
		static void n_SendView (IntPtr jnienv, IntPtr native__this)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SendView ();
		}

		static IntPtr id_sendView;
		/// <summary>
		/// Calls sendView() with no arguments. The overload below takes a string.
		/// </summary>
		[Register ("sendView", "()V", "GetSendViewHandler")]
		public virtual void SendView ()
		{
			if (id_sendView == IntPtr.Zero)
				id_sendView = JNIEnv.GetMethodID (class_ref, "sendView", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendView);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendView", "()V"));
		}

		/// <summary>
		/// Delegate for sendView(String). It is kept apart from cb_sendView so each overload
		/// connects to its own n_ method.
		/// </summary>
		static Delegate cb_sendView_Ljava_lang_String_;
		static Delegate GetSendView_Ljava_lang_String_Handler ()
		{
			if (cb_sendView_Ljava_lang_String_ == null)
				cb_sendView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SendView_Ljava_lang_String_));
			return cb_sendView_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the single string argument for the one-argument SendView override.
		/// </summary>
		static void n_SendView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SendView (p0);
		}

		static IntPtr id_sendView_Ljava_lang_String_;
		/// <summary>
		/// Sends with one string argument. The signature (Ljava/lang/String;)V tells it apart from
		/// sendView() in the method lookup.
		/// </summary>
		[Register ("sendView", "(Ljava/lang/String;)V", "GetSendView_Ljava_lang_String_Handler")]
		public virtual void SendView (string p0)
		{
			if (id_sendView_Ljava_lang_String_ == IntPtr.Zero)
				id_sendView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "sendView", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_sendView_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "sendView", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for set(String, String), a two-string setter with no result.
		/// </summary>
		static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_Set_Ljava_lang_String_Ljava_lang_String_));
			return cb_set_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the key and value strings and calls the C# Set override.
		/// </summary>
		static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.Set (p0, p1);
		}

		static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Stores a string value under a string key on the Java tracker, the write side of Get
		/// above. Both strings become local references and are released after the call.
		/// </summary>
		[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual void Set (string p0, string p1)
		{
			if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate for setAnonymizeIp, which takes a single boolean.
		/// </summary>
		static Delegate cb_setAnonymizeIp_Z;
		static Delegate GetSetAnonymizeIp_ZHandler ()
		{
			if (cb_setAnonymizeIp_Z == null)
				cb_setAnonymizeIp_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetAnonymizeIp_Z));
			return cb_setAnonymizeIp_Z;
		}

		/// <summary>
		/// Forwards the boolean from Java to the C# SetAnonymizeIp override.
		/// </summary>
		static void n_SetAnonymizeIp_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAnonymizeIp (p0);
		}

		static IntPtr id_setAnonymizeIp_Z;
		/// <summary>
		/// Calls setAnonymizeIp(Z)V with p0 passed by value. IsAnonymizeIpEnabled has no setter in
		/// this class, so this method is the only writer bound here.
		/// </summary>
		[Register ("setAnonymizeIp", "(Z)V", "GetSetAnonymizeIp_ZHandler")]
		public virtual void SetAnonymizeIp (bool p0)
		{
			if (id_setAnonymizeIp_Z == IntPtr.Zero)
				id_setAnonymizeIp_Z = JNIEnv.GetMethodID (class_ref, "setAnonymizeIp", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAnonymizeIp_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAnonymizeIp", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for setAppName, one of several single-string setters that share this shape.
		/// </summary>
		static Delegate cb_setAppName_Ljava_lang_String_;
		static Delegate GetSetAppName_Ljava_lang_String_Handler ()
		{
			if (cb_setAppName_Ljava_lang_String_ == null)
				cb_setAppName_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetAppName_Ljava_lang_String_));
			return cb_setAppName_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the incoming name string and calls the C# SetAppName override.
		/// </summary>
		static void n_SetAppName_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppName (p0);
		}

		static IntPtr id_setAppName_Ljava_lang_String_;
		/// <summary>
		/// Single-string setter: create the reference, dispatch virtually or nonvirtually, then
		/// release the reference.
		/// </summary>
		[Register ("setAppName", "(Ljava/lang/String;)V", "GetSetAppName_Ljava_lang_String_Handler")]
		public virtual void SetAppName (string p0)
		{
			if (id_setAppName_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppName_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppName", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAppName_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppName", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for setAppScreen, another single-string callback.
		/// </summary>
		static Delegate cb_setAppScreen_Ljava_lang_String_;
		static Delegate GetSetAppScreen_Ljava_lang_String_Handler ()
		{
			if (cb_setAppScreen_Ljava_lang_String_ == null)
				cb_setAppScreen_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetAppScreen_Ljava_lang_String_));
			return cb_setAppScreen_Ljava_lang_String_;
		}

		/// <summary>
		/// Hands the converted screen string to the C# SetAppScreen override.
		/// </summary>
		static void n_SetAppScreen_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppScreen (p0);
		}

		static IntPtr id_setAppScreen_Ljava_lang_String_;
		/// <summary>
		/// Calls setAppScreen with one string. The local reference lives only for the duration of
		/// the call.
		/// </summary>
		[Register ("setAppScreen", "(Ljava/lang/String;)V", "GetSetAppScreen_Ljava_lang_String_Handler")]
		public virtual void SetAppScreen (string p0)
		{
			if (id_setAppScreen_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppScreen_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppScreen", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAppScreen_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppScreen", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for setAppVersion, with the same single-string shape.
		/// </summary>
		static Delegate cb_setAppVersion_Ljava_lang_String_;
		static Delegate GetSetAppVersion_Ljava_lang_String_Handler ()
		{
			if (cb_setAppVersion_Ljava_lang_String_ == null)
				cb_setAppVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetAppVersion_Ljava_lang_String_));
			return cb_setAppVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the version string from Java and calls the C# override.
		/// </summary>
		static void n_SetAppVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetAppVersion (p0);
		}

		static IntPtr id_setAppVersion_Ljava_lang_String_;
		/// <summary>
		/// Calls setAppVersion with one string. The cleanup after the call balances the NewString
		/// before it.
		/// </summary>
		[Register ("setAppVersion", "(Ljava/lang/String;)V", "GetSetAppVersion_Ljava_lang_String_Handler")]
		public virtual void SetAppVersion (string p0)
		{
			if (id_setAppVersion_Ljava_lang_String_ == IntPtr.Zero)
				id_setAppVersion_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAppVersion", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setAppVersion_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAppVersion", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for setCampaign, a single-string callback.
		/// </summary>
		static Delegate cb_setCampaign_Ljava_lang_String_;
		static Delegate GetSetCampaign_Ljava_lang_String_Handler ()
		{
			if (cb_setCampaign_Ljava_lang_String_ == null)
				cb_setCampaign_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetCampaign_Ljava_lang_String_));
			return cb_setCampaign_Ljava_lang_String_;
		}

		/// <summary>
		/// Passes the converted campaign string to the C# SetCampaign override.
		/// </summary>
		static void n_SetCampaign_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetCampaign (p0);
		}

		static IntPtr id_setCampaign_Ljava_lang_String_;
		/// <summary>
		/// Calls setCampaign with one string argument, created as a local reference and deleted
		/// after the call.
		/// </summary>
		[Register ("setCampaign", "(Ljava/lang/String;)V", "GetSetCampaign_Ljava_lang_String_Handler")]
		public virtual void SetCampaign (string p0)
		{
			if (id_setCampaign_Ljava_lang_String_ == IntPtr.Zero)
				id_setCampaign_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCampaign", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCampaign_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCampaign", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Action&lt;IntPtr, IntPtr, int, IntPtr&gt; puts the int index before the string handle,
		/// as in the signature (ILjava/lang/String;)V.
		/// </summary>
		static Delegate cb_setCustomDimension_ILjava_lang_String_;
		static Delegate GetSetCustomDimension_ILjava_lang_String_Handler ()
		{
			if (cb_setCustomDimension_ILjava_lang_String_ == null)
				cb_setCustomDimension_ILjava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, IntPtr> (n_SetCustomDimension_ILjava_lang_String_));
			return cb_setCustomDimension_ILjava_lang_String_;
		}

		/// <summary>
		/// p0 arrives as a plain int, and only p1 has to be converted from a handle.
		/// </summary>
		static void n_SetCustomDimension_ILjava_lang_String_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomDimension (p0, p1);
		}

		static IntPtr id_setCustomDimension_ILjava_lang_String_;
		/// <summary>
		/// Sets one custom dimension: the int p0 goes by value, and the string p1 goes as a local
		/// reference that is deleted afterwards.
		/// </summary>
		[Register ("setCustomDimension", "(ILjava/lang/String;)V", "GetSetCustomDimension_ILjava_lang_String_Handler")]
		public virtual void SetCustomDimension (int p0, string p1)
		{
			if (id_setCustomDimension_ILjava_lang_String_ == IntPtr.Zero)
				id_setCustomDimension_ILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCustomDimension", "(ILjava/lang/String;)V");
			IntPtr native_p1 = JNIEnv.NewString (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCustomDimension_ILjava_lang_String_, new JValue (p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomDimension", "(ILjava/lang/String;)V"), new JValue (p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate for setCustomDimensionsAndMetrics, which takes two Map handles.
		/// </summary>
		static Delegate cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		static Delegate GetSetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_Handler ()
		{
			if (cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ == null)
				cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_SetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_));
			return cb_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		}

		/// <summary>
		/// Both maps arrive as Java Map handles and are wrapped as dictionaries keyed by Java
		/// Integer. Values are strings in p0 and Java Long objects in p1.
		/// </summary>
		static void n_SetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			IDictionary<global::Java.Lang.Integer, string> p0 = JavaDictionary<global::Java.Lang.Integer, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			IDictionary<global::Java.Lang.Integer, global::Java.Lang.Long> p1 = JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Long>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomDimensionsAndMetrics (p0, p1);
		}

		static IntPtr id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_;
		/// <summary>
		/// Passes two maps to Java. Dimensions are keyed by Java Integer with string values, and
		/// metrics by Java Integer with Long values. The keys are Java.Lang.Integer rather than int
		/// because entries of a Java Map must be objects.
		/// </summary>
		[Register ("setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V", "GetSetCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_Handler")]
		public virtual void SetCustomDimensionsAndMetrics (IDictionary<global::Java.Lang.Integer, string> p0, IDictionary<global::Java.Lang.Integer, global::Java.Lang.Long> p1)
		{
			if (id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ == IntPtr.Zero)
				id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V");
			// Each dictionary becomes its own local Map reference, and both are deleted once the
			// call returns.
			IntPtr native_p0 = JavaDictionary<global::Java.Lang.Integer, string>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JavaDictionary<global::Java.Lang.Integer, global::Java.Lang.Long>.ToLocalJniHandle (p1);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCustomDimensionsAndMetrics_Ljava_util_Map_Ljava_util_Map_, new JValue (native_p0), new JValue (native_p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomDimensionsAndMetrics", "(Ljava/util/Map;Ljava/util/Map;)V"), new JValue (native_p0), new JValue (native_p1));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
		}

		/// <summary>
		/// Delegate for setCustomMetric, which takes an int index and a Java Long.
		/// </summary>
		static Delegate cb_setCustomMetric_ILjava_lang_Long_;
		static Delegate GetSetCustomMetric_ILjava_lang_Long_Handler ()
		{
			if (cb_setCustomMetric_ILjava_lang_Long_ == null)
				cb_setCustomMetric_ILjava_lang_Long_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, int, IntPtr> (n_SetCustomMetric_ILjava_lang_Long_));
			return cb_setCustomMetric_ILjava_lang_Long_;
		}

		/// <summary>
		/// The Long handle is wrapped with GetObject&lt;Long&gt;, and the int is passed through
		/// unchanged.
		/// </summary>
		static void n_SetCustomMetric_ILjava_lang_Long_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetCustomMetric (p0, p1);
		}

		static IntPtr id_setCustomMetric_ILjava_lang_Long_;
		/// <summary>
		/// Sets one custom metric: the int index by value and the Java Long by its own handle.
		/// Nothing is created here, so nothing is released.
		/// </summary>
		[Register ("setCustomMetric", "(ILjava/lang/Long;)V", "GetSetCustomMetric_ILjava_lang_Long_Handler")]
		public virtual void SetCustomMetric (int p0, global::Java.Lang.Long p1)
		{
			if (id_setCustomMetric_ILjava_lang_Long_ == IntPtr.Zero)
				id_setCustomMetric_ILjava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "setCustomMetric", "(ILjava/lang/Long;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setCustomMetric_ILjava_lang_Long_, new JValue (p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setCustomMetric", "(ILjava/lang/Long;)V"), new JValue (p0), new JValue (p1));
		}

		/// <summary>
		/// Delegate for setReferrer, a single-string callback.
		/// </summary>
		static Delegate cb_setReferrer_Ljava_lang_String_;
		static Delegate GetSetReferrer_Ljava_lang_String_Handler ()
		{
			if (cb_setReferrer_Ljava_lang_String_ == null)
				cb_setReferrer_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetReferrer_Ljava_lang_String_));
			return cb_setReferrer_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts the referrer string and calls the C# SetReferrer override.
		/// </summary>
		static void n_SetReferrer_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetReferrer (p0);
		}

		static IntPtr id_setReferrer_Ljava_lang_String_;
		/// <summary>
		/// Calls setReferrer with one string, released after either dispatch branch.
		/// </summary>
		[Register ("setReferrer", "(Ljava/lang/String;)V", "GetSetReferrer_Ljava_lang_String_Handler")]
		public virtual void SetReferrer (string p0)
		{
			if (id_setReferrer_Ljava_lang_String_ == IntPtr.Zero)
				id_setReferrer_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setReferrer", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setReferrer_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setReferrer", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for setStartSession, which takes a single boolean.
		/// </summary>
		static Delegate cb_setStartSession_Z;
		static Delegate GetSetStartSession_ZHandler ()
		{
			if (cb_setStartSession_Z == null)
				cb_setStartSession_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetStartSession_Z));
			return cb_setStartSession_Z;
		}

		/// <summary>
		/// Forwards the boolean from Java to the C# SetStartSession override.
		/// </summary>
		static void n_SetStartSession_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetStartSession (p0);
		}

		static IntPtr id_setStartSession_Z;
		[Register ("setStartSession", "(Z)V", "GetSetStartSession_ZHandler")]
		public virtual void SetStartSession (bool p0)
		{
			if (id_setStartSession_Z == IntPtr.Zero)
				id_setStartSession_Z = JNIEnv.GetMethodID (class_ref, "setStartSession", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setStartSession_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setStartSession", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for setThrottlingEnabled, which takes a single boolean.
		/// </summary>
		static Delegate cb_setThrottlingEnabled_Z;
		static Delegate GetSetThrottlingEnabled_ZHandler ()
		{
			if (cb_setThrottlingEnabled_Z == null)
				cb_setThrottlingEnabled_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, bool> (n_SetThrottlingEnabled_Z));
			return cb_setThrottlingEnabled_Z;
		}

		/// <summary>
		/// Forwards the boolean to the C# SetThrottlingEnabled override.
		/// </summary>
		static void n_SetThrottlingEnabled_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetThrottlingEnabled (p0);
		}

		static IntPtr id_setThrottlingEnabled_Z;
		[Register ("setThrottlingEnabled", "(Z)V", "GetSetThrottlingEnabled_ZHandler")]
		public virtual void SetThrottlingEnabled (bool p0)
		{
			if (id_setThrottlingEnabled_Z == IntPtr.Zero)
				id_setThrottlingEnabled_Z = JNIEnv.GetMethodID (class_ref, "setThrottlingEnabled", "(Z)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setThrottlingEnabled_Z, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setThrottlingEnabled", "(Z)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for trackEvent, with the same six-handle shape as sendEvent.
		/// </summary>
		static Delegate cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		static Delegate GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler ()
		{
			if (cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == null)
				cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_));
			return cb_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		}

		/// <summary>
		/// Unwraps three strings and a Long and calls the C# TrackEvent override.
		/// </summary>
		static void n_TrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, IntPtr native_p3)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Long p3 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.TrackEvent (p0, p1, p2, p3);
		}

		static IntPtr id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_;
		/// <summary>
		/// Calls Java trackEvent with the same argument types and handling as SendEvent, but
		/// through its own method ID and lookups.
		/// </summary>
		[Register ("trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V", "GetTrackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_Handler")]
		public virtual void TrackEvent (string p0, string p1, string p2, global::Java.Lang.Long p3)
		{
			if (id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ == IntPtr.Zero)
				id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_ = JNIEnv.GetMethodID (class_ref, "trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_trackEvent_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_lang_Long_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackEvent", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/Long;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2), new JValue (p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate for the string-and-boolean trackException overload.
		/// </summary>
		static Delegate cb_trackException_Ljava_lang_String_Z;
		static Delegate GetTrackException_Ljava_lang_String_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Z == null)
				cb_trackException_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, bool> (n_TrackException_Ljava_lang_String_Z));
			return cb_trackException_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Unwraps the string and calls the two-argument C# TrackException.
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (p0, p1);
		}

		static IntPtr id_trackException_Ljava_lang_String_Z;
		/// <summary>
		/// Two-argument trackException. The signature (Ljava/lang/String;Z)V separates it from the
		/// Throwable overload below.
		/// </summary>
		[Register ("trackException", "(Ljava/lang/String;Z)V", "GetTrackException_Ljava_lang_String_ZHandler")]
		public virtual void TrackException (string p0, bool p1)
		{
			if (id_trackException_Ljava_lang_String_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_trackException_Ljava_lang_String_Z, new JValue (native_p0), new JValue (p1));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackException", "(Ljava/lang/String;Z)V"), new JValue (native_p0), new JValue (p1));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for trackException with a Throwable argument.
		/// </summary>
		static Delegate cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		static Delegate GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler ()
		{
			if (cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == null)
				cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, bool> (n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z));
			return cb_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		}

		/// <summary>
		/// Wraps the Throwable handle and calls the three-argument C# TrackException.
		/// </summary>
		static void n_TrackException_Ljava_lang_String_Ljava_lang_Throwable_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, bool p2)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Java.Lang.Throwable p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Throwable> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.TrackException (p0, p1, p2);
		}

		static IntPtr id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z;
		[Register ("trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V", "GetTrackException_Ljava_lang_String_Ljava_lang_Throwable_ZHandler")]
		public virtual void TrackException (string p0, global::Java.Lang.Throwable p1, bool p2)
		{
			if (id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z == IntPtr.Zero)
				id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z = JNIEnv.GetMethodID (class_ref, "trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_trackException_Ljava_lang_String_Ljava_lang_Throwable_Z, new JValue (native_p0), new JValue (p1), new JValue (p2));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackException", "(Ljava/lang/String;Ljava/lang/Throwable;Z)V"), new JValue (native_p0), new JValue (p1), new JValue (p2));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Delegate for trackSocial with three string handles.
		/// </summary>
		static Delegate cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static Delegate GetTrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr> (n_TrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_));
			return cb_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts three strings and calls the C# TrackSocial override.
		/// </summary>
		static void n_TrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.TrackSocial (p0, p1, p2);
		}

		static IntPtr id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Calls trackSocial with three strings, each created before the call and deleted after it.
		/// </summary>
		[Register ("trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V", "GetTrackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Handler")]
		public virtual void TrackSocial (string p0, string p1, string p2)
		{
			if (id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_trackSocial_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackSocial", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1), new JValue (native_p2));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p1);
			JNIEnv.DeleteLocalRef (native_p2);
		}

		/// <summary>
		/// Delegate for trackTiming. The long sits between string handles, as in the other timing
		/// bindings.
		/// </summary>
		static Delegate cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		static Delegate GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == null)
				cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, long, IntPtr, IntPtr> (n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_));
			return cb_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps p0, p2 and p3. The long p1 passes through unchanged.
		/// </summary>
		static void n_TrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, IntPtr native_p2, IntPtr native_p3)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			string p3 = JNIEnv.GetString (native_p3, JniHandleOwnership.DoNotTransfer);
			__this.TrackTiming (p0, p1, p2, p3);
		}

		static IntPtr id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Calls trackTiming(String, long, String, String). Three string references are made, and
		/// p1 goes by value.
		/// </summary>
		[Register ("trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V", "GetTrackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_Handler")]
		public virtual void TrackTiming (string p0, long p1, string p2, string p3)
		{
			if (id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
				id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_trackTiming_Ljava_lang_String_JLjava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackTiming", "(Ljava/lang/String;JLjava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (p1), new JValue (native_p2), new JValue (native_p3));
			JNIEnv.DeleteLocalRef (native_p0);
			JNIEnv.DeleteLocalRef (native_p2);
			JNIEnv.DeleteLocalRef (native_p3);
		}

		/// <summary>
		/// Delegate for trackTransaction, which takes one Transaction.
		/// </summary>
		static Delegate cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		static Delegate GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler ()
		{
			if (cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == null)
				cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_));
			return cb_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		}

		/// <summary>
		/// Wraps the Transaction handle and calls the C# TrackTransaction override.
		/// </summary>
		static void n_TrackTransaction_Lcom_google_analytics_tracking_android_Transaction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Transaction p0 = global::Java.Lang.Object.GetObject<Transaction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackTransaction (p0);
		}

		static IntPtr id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_;
		/// <summary>
		/// Calls trackTransaction with the Transaction's own handle, so no reference cleanup
		/// follows.
		/// </summary>
		[Register ("trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V", "GetTrackTransaction_Lcom_google_analytics_tracking_android_Transaction_Handler")]
		public virtual void TrackTransaction (Transaction p0)
		{
			if (id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ == IntPtr.Zero)
				id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_ = JNIEnv.GetMethodID (class_ref, "trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_trackTransaction_Lcom_google_analytics_tracking_android_Transaction_, new JValue (p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackTransaction", "(Lcom/google/analytics/tracking/android/Transaction;)V"), new JValue (p0));
		}

		/// <summary>
		/// Delegate for the trackView overload without arguments.
		/// </summary>
		static Delegate cb_trackView;
		static Delegate GetTrackViewHandler ()
		{
			if (cb_trackView == null)
				cb_trackView = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_TrackView));
			return cb_trackView;
		}

		/// <summary>
		/// Forwards a Java trackView() call to the parameterless C# override.
		/// </summary>
		static void n_TrackView (IntPtr jnienv, IntPtr native__this)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.TrackView ();
		}

		static IntPtr id_trackView;
		/// <summary>
		/// Calls trackView() with no arguments. A string overload follows.
		/// </summary>
		[Register ("trackView", "()V", "GetTrackViewHandler")]
		public virtual void TrackView ()
		{
			if (id_trackView == IntPtr.Zero)
				id_trackView = JNIEnv.GetMethodID (class_ref, "trackView", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_trackView);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackView", "()V"));
		}

		/// <summary>
		/// Delegate for trackView(String), separate from cb_trackView so each overload has its own
		/// connector.
		/// </summary>
		static Delegate cb_trackView_Ljava_lang_String_;
		static Delegate GetTrackView_Ljava_lang_String_Handler ()
		{
			if (cb_trackView_Ljava_lang_String_ == null)
				cb_trackView_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_TrackView_Ljava_lang_String_));
			return cb_trackView_Ljava_lang_String_;
		}

		/// <summary>
		/// Unwraps the string and calls the one-argument C# TrackView.
		/// </summary>
		static void n_TrackView_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Tracker __this = global::Java.Lang.Object.GetObject<Tracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TrackView (p0);
		}

		static IntPtr id_trackView_Ljava_lang_String_;
		/// <summary>
		/// Calls trackView with one string. Its signature distinguishes it from trackView() in
		/// GetMethodID.
		/// </summary>
		[Register ("trackView", "(Ljava/lang/String;)V", "GetTrackView_Ljava_lang_String_Handler")]
		public virtual void TrackView (string p0)
		{
			if (id_trackView_Ljava_lang_String_ == IntPtr.Zero)
				id_trackView_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "trackView", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_trackView_Ljava_lang_String_, new JValue (native_p0));
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "trackView", "(Ljava/lang/String;)V"), new JValue (native_p0));
			JNIEnv.DeleteLocalRef (native_p0);
		}

		/// <summary>
		/// Nested binding for the Java class Tracker$SimpleModel; the $ in the JNI name marks a
		/// nested Java class. Like Tracker, it only wraps Java objects that already exist, through
		/// its protected constructor.
		/// </summary>
		[Register ("com/google/analytics/tracking/android/Tracker$SimpleModel", DoNotGenerateAcw=true)]
		public class SimpleModel : global::Java.Lang.Object {
			/// <summary>
			/// SimpleModel's own class handle. It is separate from Tracker's field of the same name
			/// because the nested class declares its own static field.
			/// </summary>
			static IntPtr java_class_handle;

			/// <summary>
			/// Hides Tracker.class_ref inside SimpleModel, so every method-ID lookup in this nested
			/// class resolves against Tracker$SimpleModel.
			/// </summary>
			static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Tracker$SimpleModel", ref java_class_handle);
				}
			}

			/// <summary>
			/// Lets managed subclasses of SimpleModel call SimpleModel's Java implementation
			/// nonvirtually.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			/// <summary>
			/// Compared with GetType() in each SimpleModel member to choose between virtual and
			/// nonvirtual dispatch, as in Tracker.
			/// </summary>
			protected override global::System.Type ThresholdType {
				get { return typeof (SimpleModel); }
			}

			/// <summary>
			/// Wraps an existing Tracker$SimpleModel reference, with transfer deciding who releases
			/// it.
			/// </summary>
			protected SimpleModel (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}

			/// <summary>
			/// Delegate for getKeysAndValues, which returns a Map handle.
			/// </summary>
			static Delegate cb_getKeysAndValues;
			static Delegate GetGetKeysAndValuesHandler ()
			{
				if (cb_getKeysAndValues == null)
					cb_getKeysAndValues = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetKeysAndValues));
				return cb_getKeysAndValues;
			}

			/// <summary>
			/// Returns the C# override's KeysAndValues to Java as a local Map reference.
			/// </summary>
			static IntPtr n_GetKeysAndValues (IntPtr jnienv, IntPtr native__this)
			{
				SimpleModel __this = global::Java.Lang.Object.GetObject<SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JavaDictionary<string, string>.ToLocalJniHandle (__this.KeysAndValues);
			}

			static IntPtr id_getKeysAndValues;
			/// <summary>
			/// All key/value pairs from Java getKeysAndValues, converted to a C# dictionary. Each
			/// read calls Java again and wraps the newly returned Map.
			/// </summary>
			public virtual IDictionary<string, string> KeysAndValues {
				[Register ("getKeysAndValues", "()Ljava/util/Map;", "GetGetKeysAndValuesHandler")]
				get {
					if (id_getKeysAndValues == IntPtr.Zero)
						id_getKeysAndValues = JNIEnv.GetMethodID (class_ref, "getKeysAndValues", "()Ljava/util/Map;");
					// Virtual read for an exact SimpleModel. The dictionary takes over the
					// returned reference.
					if (GetType () == ThresholdType)
						return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallObjectMethod (Handle, id_getKeysAndValues), JniHandleOwnership.TransferLocalRef);
					return JavaDictionary<string, string>.FromJniHandle (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getKeysAndValues", "()Ljava/util/Map;")), JniHandleOwnership.TransferLocalRef);
				}
			}

			/// <summary>
			/// Delegate for clearTemporaryValues, which has no arguments and no result.
			/// </summary>
			static Delegate cb_clearTemporaryValues;
			static Delegate GetClearTemporaryValuesHandler ()
			{
				if (cb_clearTemporaryValues == null)
					cb_clearTemporaryValues = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_ClearTemporaryValues));
				return cb_clearTemporaryValues;
			}

			/// <summary>
			/// Forwards a Java clearTemporaryValues() call to the C# override.
			/// </summary>
			static void n_ClearTemporaryValues (IntPtr jnienv, IntPtr native__this)
			{
				SimpleModel __this = global::Java.Lang.Object.GetObject<SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.ClearTemporaryValues ();
			}

			static IntPtr id_clearTemporaryValues;
			/// <summary>
			/// Calls Java clearTemporaryValues() on the model with no arguments.
			/// </summary>
			[Register ("clearTemporaryValues", "()V", "GetClearTemporaryValuesHandler")]
			public virtual void ClearTemporaryValues ()
			{
				if (id_clearTemporaryValues == IntPtr.Zero)
					id_clearTemporaryValues = JNIEnv.GetMethodID (class_ref, "clearTemporaryValues", "()V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_clearTemporaryValues);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "clearTemporaryValues", "()V"));
			}

			/// <summary>
			/// SimpleModel's get delegate. The field name matches Tracker's, but it is a separate
			/// static belonging to the nested class.
			/// </summary>
			static Delegate cb_get_Ljava_lang_String_;
			static Delegate GetGet_Ljava_lang_String_Handler ()
			{
				if (cb_get_Ljava_lang_String_ == null)
					cb_get_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_Get_Ljava_lang_String_));
				return cb_get_Ljava_lang_String_;
			}

			/// <summary>
			/// Returns the C# override's Get result for the key as a new Java string.
			/// </summary>
			static IntPtr n_Get_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				SimpleModel __this = global::Java.Lang.Object.GetObject<SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.NewString (__this.Get (p0));
			}

			static IntPtr id_get_Ljava_lang_String_;
			/// <summary>
			/// Keyed lookup on the model. The key reference is released after the result string has
			/// been converted with TransferLocalRef.
			/// </summary>
			[Register ("get", "(Ljava/lang/String;)Ljava/lang/String;", "GetGet_Ljava_lang_String_Handler")]
			public virtual string Get (string p0)
			{
				if (id_get_Ljava_lang_String_ == IntPtr.Zero)
					id_get_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "get", "(Ljava/lang/String;)Ljava/lang/String;");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				string __ret;
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_get_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "get", "(Ljava/lang/String;)Ljava/lang/String;"), new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}

			/// <summary>
			/// Delegate for the model's set(String, String).
			/// </summary>
			static Delegate cb_set_Ljava_lang_String_Ljava_lang_String_;
			static Delegate GetSet_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_set_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_set_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_Set_Ljava_lang_String_Ljava_lang_String_));
				return cb_set_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Unwraps the key and value strings and calls the C# Set override of the model.
			/// </summary>
			static void n_Set_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				SimpleModel __this = global::Java.Lang.Object.GetObject<SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.Set (p0, p1);
			}

			static IntPtr id_set_Ljava_lang_String_Ljava_lang_String_;
			[Register ("set", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSet_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual void Set (string p0, string p1)
			{
				if (id_set_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_set_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "set", "(Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_set_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "set", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1));
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}

			/// <summary>
			/// Action with Map and Boolean handles for setAll.
			/// </summary>
			static Delegate cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			static Delegate GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler ()
			{
				if (cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == null)
					cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_));
				return cb_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			}

			/// <summary>
			/// The Java Boolean arrives as an object handle and is wrapped with
			/// GetObject&lt;Boolean&gt;, matching the boxed Ljava/lang/Boolean; parameter.
			/// </summary>
			static void n_SetAll_Ljava_util_Map_Ljava_lang_Boolean_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				SimpleModel __this = global::Java.Lang.Object.GetObject<SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				IDictionary<string, string> p0 = JavaDictionary<string, string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Java.Lang.Boolean p1 = global::Java.Lang.Object.GetObject<global::Java.Lang.Boolean> (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetAll (p0, p1);
			}

			static IntPtr id_setAll_Ljava_util_Map_Ljava_lang_Boolean_;
			/// <summary>
			/// Passes a whole string map plus a Java Boolean to setAll. Only the map becomes a
			/// local reference to release; the Boolean goes by its own handle.
			/// </summary>
			[Register ("setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V", "GetSetAll_Ljava_util_Map_Ljava_lang_Boolean_Handler")]
			public virtual void SetAll (IDictionary<string, string> p0, global::Java.Lang.Boolean p1)
			{
				if (id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ == IntPtr.Zero)
					id_setAll_Ljava_util_Map_Ljava_lang_Boolean_ = JNIEnv.GetMethodID (class_ref, "setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V");
				IntPtr native_p0 = JavaDictionary<string, string>.ToLocalJniHandle (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAll_Ljava_util_Map_Ljava_lang_Boolean_, new JValue (native_p0), new JValue (p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAll", "(Ljava/util/Map;Ljava/lang/Boolean;)V"), new JValue (native_p0), new JValue (p1));
				JNIEnv.DeleteLocalRef (native_p0);
			}

			/// <summary>
			/// Delegate for setForNextHit, a two-string callback.
			/// </summary>
			static Delegate cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			static Delegate GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler ()
			{
				if (cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == null)
					cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_));
				return cb_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			}

			/// <summary>
			/// Unwraps both strings and calls the C# SetForNextHit override.
			/// </summary>
			static void n_SetForNextHit_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
			{
				SimpleModel __this = global::Java.Lang.Object.GetObject<SimpleModel> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
				__this.SetForNextHit (p0, p1);
			}

			static IntPtr id_setForNextHit_Ljava_lang_String_Ljava_lang_String_;
			/// <summary>
			/// Same two-string pattern as Set, but through setForNextHit, with both references
			/// released after the call.
			/// </summary>
			[Register ("setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V", "GetSetForNextHit_Ljava_lang_String_Ljava_lang_String_Handler")]
			public virtual void SetForNextHit (string p0, string p1)
			{
				if (id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ == IntPtr.Zero)
					id_setForNextHit_Ljava_lang_String_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				IntPtr native_p1 = JNIEnv.NewString (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setForNextHit_Ljava_lang_String_Ljava_lang_String_, new JValue (native_p0), new JValue (native_p1));
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setForNextHit", "(Ljava/lang/String;Ljava/lang/String;)V"), new JValue (native_p0), new JValue (native_p1));
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}
}

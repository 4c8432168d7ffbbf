/*
 * Wraps the Java Transaction class and its nested Item, Item.Builder and Transaction.Builder
 * classes so C# can create and read them through JNI. Objects are built on the Java side. A
 * builder's public constructor creates the Java builder, each setter calls the Java setter and
 * wraps the builder it returns so calls can be chained, and Build wraps the Java object it
 * produces. Transaction and Item expose only read-only properties, each calling a Java getter on
 * every read. Each class finds its Java class through class_ref and caches method IDs in static
 * fields that all its instances share.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;
using System.Collections;
using Java.Lang;
using Java.Interop;

namespace Xamarin.GoogleAnalyticsV2.Tracking
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']"
	[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Transaction", DoNotGenerateAcw=true)]
	public sealed class Transaction : global::Java.Lang.Object
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']"
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Transaction$Item", DoNotGenerateAcw=true)]
		public sealed class Item : global::Java.Lang.Object
		{
			// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item.Builder']"
			[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Transaction$Item$Builder", DoNotGenerateAcw=true)]
			public sealed class Builder : global::Java.Lang.Object
			{
				/// <summary>
				/// Holds the cached ID of the Java constructor taking (String, String, long, long).
				/// It is filled during the first construction and reused afterwards.
				/// </summary>
				static IntPtr id_ctor_Ljava_lang_String_Ljava_lang_String_JJ;
				// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item.Builder']/constructor[@name='Transaction.Item.Builder' and count(parameter)=4 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='long'] and parameter[4][@type='long']]"
				[Register (".ctor", "(Ljava/lang/String;Ljava/lang/String;JJ)V", "")]
				public Builder (string p0, string p1, long p2, long p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// If the base constructor left a Java object attached, construction stops here
					// so that a second Java object is not created.
					if (Handle != IntPtr.Zero)
						return;
					
					// Both strings become Java local references that must live until the Java
					// constructor has run. They are freed only after FinishCreateInstance.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					IntPtr native_p1 = JNIEnv.NewString (p1);
					if (GetType () != typeof (Builder)) {
						SetHandle (
								JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;Ljava/lang/String;JJ)V", new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3)),
								JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;Ljava/lang/String;JJ)V", new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
						JNIEnv.DeleteLocalRef (native_p0);
						JNIEnv.DeleteLocalRef (native_p1);
						return;
					}
					// The constructor ID is resolved against class_ref on first use and cached in
					// a static field. This is valid because a JNI method ID stays usable for as
					// long as its class is loaded.
					if (id_ctor_Ljava_lang_String_Ljava_lang_String_JJ == IntPtr.Zero)
						id_ctor_Ljava_lang_String_Ljava_lang_String_JJ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;Ljava/lang/String;JJ)V");
					// Creation is split into steps. StartCreateInstance yields the new Java
					// object's reference, and SetHandle binds it to this managed object, taking
					// ownership of that local reference. FinishCreateInstance then runs the Java
					// constructor with the same four arguments.
					SetHandle (
							JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_JJ, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_Ljava_lang_String_JJ, new JValue (native_p0), new JValue (native_p1), new JValue (p2), new JValue (p3));
					JNIEnv.DeleteLocalRef (native_p0);
					JNIEnv.DeleteLocalRef (native_p1);
				}
				
				static IntPtr id_build;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item.Builder']/method[@name='build' and count(parameter)=0]"
				[Register ("build", "()Lcom/google/analytics/tracking/android/Transaction$Item;", "")]
				public Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Item Build ()
				{
					if (id_build == IntPtr.Zero)
						id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/analytics/tracking/android/Transaction$Item;");
					// The Java Item arrives as a local reference. TransferLocalRef hands it to the
					// wrapper, so no separate delete is needed.
					return global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Item> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
				}
				
				static IntPtr id_setProductCategory_Ljava_lang_String_;
				// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item.Builder']/method[@name='setProductCategory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
				[Register ("setProductCategory", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Item$Builder;", "")]
				public Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Item.Builder SetProductCategory (string p0)
				{
					if (id_setProductCategory_Ljava_lang_String_ == IntPtr.Zero)
						id_setProductCategory_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setProductCategory", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Item$Builder;");
					// The string is passed as a temporary Java reference and deleted after the
					// call. The builder returned by Java is wrapped and returned so that setter
					// calls can be chained.
					IntPtr native_p0 = JNIEnv.NewString (p0);
					global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Item.Builder __ret = global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Item.Builder> (JNIEnv.CallObjectMethod (Handle, id_setProductCategory_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
					JNIEnv.DeleteLocalRef (native_p0);
					return __ret;
				}
				
				/// <summary>
				/// Wraps an existing Java builder, such as the one SetProductCategory gets back,
				/// without creating a new Java object.
				/// </summary>
				internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}
				
				/// <summary>
				/// Holds the class handle that FindClass caches through its ref argument, so the
				/// lookup by class name happens only on the first access of class_ref.
				/// </summary>
				internal static IntPtr java_class_handle;
				internal static IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction$Item$Builder", ref java_class_handle);
					}
				}
				
				/// <summary>
				/// Reports to the Java.Lang.Object base which Java class and which managed type
				/// this wrapper stands for.
				/// </summary>
				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}
				
				protected override global::System.Type ThresholdType {
					get { return typeof (Builder); }
				}
			}
			
			/// <summary>
			/// These method IDs are static and resolved lazily against Item's class, so the first
			/// read of each property on any Item looks up the ID for all Items.
			/// </summary>
			static IntPtr id_getCategory;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getCategory' and count(parameter)=0]"
			public string Category {
				// Each read calls Java getCategory again, and no value is stored on the managed
				// side. The returned Java string reference is converted and released through
				// TransferLocalRef.
				[Register ("getCategory", "()Ljava/lang/String;", "GetGetCategoryHandler")]
				get {
					if (id_getCategory == IntPtr.Zero)
						id_getCategory = JNIEnv.GetMethodID (class_ref, "getCategory", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCategory), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getName;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getName' and count(parameter)=0]"
			public string Name {
				[Register ("getName", "()Ljava/lang/String;", "GetGetNameHandler")]
				get {
					if (id_getName == IntPtr.Zero)
						id_getName = JNIEnv.GetMethodID (class_ref, "getName", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getName), JniHandleOwnership.TransferLocalRef);
				}
			}

			static IntPtr id_getPriceInMicros;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getPriceInMicros' and count(parameter)=0]"
			public long PriceInMicros {
				// The long comes back through CallLongMethod with no scaling at this layer, so a
				// Java value of 1990000 reads as 1990000 here.
				[Register ("getPriceInMicros", "()J", "GetGetPriceInMicrosHandler")]
				get {
					if (id_getPriceInMicros == IntPtr.Zero)
						id_getPriceInMicros = JNIEnv.GetMethodID (class_ref, "getPriceInMicros", "()J");
					return JNIEnv.CallLongMethod  (Handle, id_getPriceInMicros);
				}
			}

			static IntPtr id_getQuantity;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getQuantity' and count(parameter)=0]"
			public long Quantity {
				// C# long and Java long are both 64 bits, so the value returned by getQuantity is
				// never narrowed on the way through.
				[Register ("getQuantity", "()J", "GetGetQuantityHandler")]
				get {
					if (id_getQuantity == IntPtr.Zero)
						id_getQuantity = JNIEnv.GetMethodID (class_ref, "getQuantity", "()J");
					return JNIEnv.CallLongMethod  (Handle, id_getQuantity);
				}
			}

			static IntPtr id_getSKU;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Item']/method[@name='getSKU' and count(parameter)=0]"
			public string SKU {
				// Follows the same path as Name and Category: one Java call per read, with the
				// result converted to a C# string.
				[Register ("getSKU", "()Ljava/lang/String;", "GetGetSKUHandler")]
				get {
					if (id_getSKU == IntPtr.Zero)
						id_getSKU = JNIEnv.GetMethodID (class_ref, "getSKU", "()Ljava/lang/String;");
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSKU), JniHandleOwnership.TransferLocalRef);
				}
			}
			
			/// <summary>
			/// Wraps an existing Java Item, such as one returned by Item.Builder.Build or reached
			/// through Transaction.Items. There is no public constructor, so new Items come only
			/// from the builder.
			/// </summary>
			internal Item (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			
			/// <summary>
			/// This handle is separate from the ones in Transaction and in the two builders,
			/// because each nested Java class has its own class name and its own cached lookup.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction$Item", ref java_class_handle);
				}
			}
			
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return typeof (Item); }
			}
		}
		
		static IntPtr id_getAffiliation;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getAffiliation' and count(parameter)=0]"
		public string Affiliation {
			// Read from Java on every access, as with all getters here. The string reference
			// returned by getAffiliation is released once it has been converted.
			[Register ("getAffiliation", "()Ljava/lang/String;", "GetGetAffiliationHandler")]
			get {
				if (id_getAffiliation == IntPtr.Zero)
					id_getAffiliation = JNIEnv.GetMethodID (class_ref, "getAffiliation", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getAffiliation), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getCurrencyCode;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getCurrencyCode' and count(parameter)=0]"
		public string CurrencyCode {
			[Register ("getCurrencyCode", "()Ljava/lang/String;", "GetGetCurrencyCodeHandler")]
			get {
				if (id_getCurrencyCode == IntPtr.Zero)
					id_getCurrencyCode = JNIEnv.GetMethodID (class_ref, "getCurrencyCode", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCurrencyCode), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getItems;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getItems' and count(parameter)=0]"
		public global::System.Collections.Generic.IList<Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Item> Items {
			// The returned java.util.List reference is wrapped by JavaList, which presents it as
			// an IList of Item. TransferLocalRef passes ownership of the local reference to that
			// wrapper.
			[Register ("getItems", "()Ljava/util/List;", "GetGetItemsHandler")]
			get {
				if (id_getItems == IntPtr.Zero)
					id_getItems = JNIEnv.GetMethodID (class_ref, "getItems", "()Ljava/util/List;");
				return Android.Runtime.JavaList<Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Item>.FromJniHandle (JNIEnv.CallObjectMethod  (Handle, id_getItems), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr id_getShippingCostInMicros;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getShippingCostInMicros' and count(parameter)=0]"
		public long ShippingCostInMicros {
			// This value is read straight from Java as a 64-bit long with no conversion. For
			// example, 250000 held by the Java object reads as 250000.
			[Register ("getShippingCostInMicros", "()J", "GetGetShippingCostInMicrosHandler")]
			get {
				if (id_getShippingCostInMicros == IntPtr.Zero)
					id_getShippingCostInMicros = JNIEnv.GetMethodID (class_ref, "getShippingCostInMicros", "()J");
				return JNIEnv.CallLongMethod  (Handle, id_getShippingCostInMicros);
			}
		}
		
		static IntPtr id_getTotalCostInMicros;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getTotalCostInMicros' and count(parameter)=0]"
		public long TotalCostInMicros {
			[Register ("getTotalCostInMicros", "()J", "GetGetTotalCostInMicrosHandler")]
			get {
				if (id_getTotalCostInMicros == IntPtr.Zero)
					id_getTotalCostInMicros = JNIEnv.GetMethodID (class_ref, "getTotalCostInMicros", "()J");
				return JNIEnv.CallLongMethod  (Handle, id_getTotalCostInMicros);
			}
		}
		
		static IntPtr id_getTotalTaxInMicros;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getTotalTaxInMicros' and count(parameter)=0]"
		public long TotalTaxInMicros {
			[Register ("getTotalTaxInMicros", "()J", "GetGetTotalTaxInMicrosHandler")]
			get {
				if (id_getTotalTaxInMicros == IntPtr.Zero)
					id_getTotalTaxInMicros = JNIEnv.GetMethodID (class_ref, "getTotalTaxInMicros", "()J");
				return JNIEnv.CallLongMethod  (Handle, id_getTotalTaxInMicros);
			}
		}

		static IntPtr id_getTransactionId;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='getTransactionId' and count(parameter)=0]"
		public string TransactionId {
			[Register ("getTransactionId", "()Ljava/lang/String;", "GetGetTransactionIdHandler")]
			get {
				if (id_getTransactionId == IntPtr.Zero)
					id_getTransactionId = JNIEnv.GetMethodID (class_ref, "getTransactionId", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTransactionId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The item reaches Java as an object reference taken from p0's handle, so p0 must not be
		/// disposed before this call.
		/// </summary>
		static IntPtr id_addItem_Lcom_google_analytics_tracking_android_Transaction_Item_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction']/method[@name='addItem' and count(parameter)=1 and parameter[1][@type='com.google.analytics.tracking.android.Transaction.Item']]"
		[Register ("addItem", "(Lcom/google/analytics/tracking/android/Transaction$Item;)V", "")]
		public void AddItem (Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Item p0)
		{
			if (id_addItem_Lcom_google_analytics_tracking_android_Transaction_Item_ == IntPtr.Zero)
				id_addItem_Lcom_google_analytics_tracking_android_Transaction_Item_ = JNIEnv.GetMethodID (class_ref, "addItem", "(Lcom/google/analytics/tracking/android/Transaction$Item;)V");
			JNIEnv.CallVoidMethod  (Handle, id_addItem_Lcom_google_analytics_tracking_android_Transaction_Item_, new JValue (p0));
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']"
		[global::Android.Runtime.Register ("com/google/analytics/tracking/android/Transaction$Builder", DoNotGenerateAcw=true)]
		public sealed class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// Cached ID of the Java constructor taking (String, long), shared by all
			/// Transaction.Builder instances once the first one has been created.
			/// </summary>
			static IntPtr id_ctor_Ljava_lang_String_J;
			// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/constructor[@name='Transaction.Builder' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='long']]"
			[Register (".ctor", "(Ljava/lang/String;J)V", "")]
			public Builder (string p0, long p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// As in Item.Builder, construction stops if a Java object is already attached, so
				// that no second Java object is created.
				if (Handle != IntPtr.Zero)
					return;
				
				// Only the string needs a Java reference. The long goes by value. The reference is
				// deleted once the Java constructor has run.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				if (GetType () != typeof (Builder)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;J)V", new JValue (native_p0), new JValue (p1)),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;J)V", new JValue (native_p0), new JValue (p1));
					JNIEnv.DeleteLocalRef (native_p0);
					return;
				}
				if (id_ctor_Ljava_lang_String_J == IntPtr.Zero)
					id_ctor_Ljava_lang_String_J = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;J)V");
				// The new Java object is allocated and bound to this managed object first, and
				// only then does FinishCreateInstance run the Java constructor with the same
				// arguments.
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_J, new JValue (native_p0), new JValue (p1)),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_J, new JValue (native_p0), new JValue (p1));
				JNIEnv.DeleteLocalRef (native_p0);
			}
			
			static IntPtr id_build;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/google/analytics/tracking/android/Transaction;", "")]
			public Transaction Build ()
			{
				if (id_build == IntPtr.Zero)
					id_build = JNIEnv.GetMethodID (class_ref, "build", "()Lcom/google/analytics/tracking/android/Transaction;");
				// Java returns the finished Transaction as a local reference. Ownership passes to
				// the wrapper, so the caller holds a Transaction backed by that Java object.
				return global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Transaction> (JNIEnv.CallObjectMethod (Handle, id_build), JniHandleOwnership.TransferLocalRef);
			}
			
			static IntPtr id_setAffiliation_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setAffiliation' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setAffiliation", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;", "")]
			public Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder SetAffiliation (string p0)
			{
				if (id_setAffiliation_Ljava_lang_String_ == IntPtr.Zero)
					id_setAffiliation_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAffiliation", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				// The temporary Java string lives only for the duration of the setAffiliation
				// call, and the wrapped builder from Java is returned for chaining.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder __ret = global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder> (JNIEnv.CallObjectMethod (Handle, id_setAffiliation_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}
			
			static IntPtr id_setCurrencyCode_Ljava_lang_String_;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setCurrencyCode' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setCurrencyCode", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;", "")]
			public Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder SetCurrencyCode (string p0)
			{
				if (id_setCurrencyCode_Ljava_lang_String_ == IntPtr.Zero)
					id_setCurrencyCode_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setCurrencyCode", "(Ljava/lang/String;)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				// Uses the same convert, call, delete and wrap sequence as SetAffiliation, here
				// with the currency-code string.
				IntPtr native_p0 = JNIEnv.NewString (p0);
				global::Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder __ret = global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder> (JNIEnv.CallObjectMethod (Handle, id_setCurrencyCode_Ljava_lang_String_, new JValue (native_p0)), JniHandleOwnership.TransferLocalRef);
				JNIEnv.DeleteLocalRef (native_p0);
				return __ret;
			}
			
			static IntPtr id_setShippingCostInMicros_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setShippingCostInMicros' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setShippingCostInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;", "")]
			public Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder SetShippingCostInMicros (long p0)
			{
				if (id_setShippingCostInMicros_J == IntPtr.Zero)
					id_setShippingCostInMicros_J = JNIEnv.GetMethodID (class_ref, "setShippingCostInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				// The long crosses JNI by value as a Java long, so 2500000 reaches the Java setter
				// as 2500000. No temporary reference is created, so nothing needs freeing, unlike
				// in the string setters.
				return global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder> (JNIEnv.CallObjectMethod (Handle, id_setShippingCostInMicros_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			}
			
			static IntPtr id_setTotalTaxInMicros_J;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.google.analytics.tracking.android']/class[@name='Transaction.Builder']/method[@name='setTotalTaxInMicros' and count(parameter)=1 and parameter[1][@type='long']]"
			[Register ("setTotalTaxInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;", "")]
			public Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder SetTotalTaxInMicros (long p0)
			{
				if (id_setTotalTaxInMicros_J == IntPtr.Zero)
					id_setTotalTaxInMicros_J = JNIEnv.GetMethodID (class_ref, "setTotalTaxInMicros", "(J)Lcom/google/analytics/tracking/android/Transaction$Builder;");
				// Like SetShippingCostInMicros, the value is passed by value and the returned Java
				// builder is wrapped for chaining.
				return global::Java.Lang.Object.GetObject<Xamarin.GoogleAnalyticsV2.Tracking.Transaction.Builder> (JNIEnv.CallObjectMethod (Handle, id_setTotalTaxInMicros_J, new JValue (p0)), JniHandleOwnership.TransferLocalRef);
			}
			
			/// <summary>
			/// Wraps an existing Java builder, such as the one returned by a setter, without
			/// running any Java constructor.
			/// </summary>
			internal Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
			
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction$Builder", ref java_class_handle);
				}
			}
			
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return typeof (Builder); }
			}
		}
		
		/// <summary>
		/// There is no public constructor. Transactions reach C# by wrapping the Java object that
		/// Transaction.Builder.Build returns.
		/// </summary>
		internal Transaction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
		
		/// <summary>
		/// Caches the global handle to the Java Transaction class once class_ref has first been
		/// read.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/google/analytics/tracking/android/Transaction", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (Transaction); }
		}
	}
}

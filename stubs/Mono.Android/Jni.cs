// Stand-in for Xamarin.Android's JNI layer (Mono.Android's Android.Runtime and Java.Lang): JNIEnv, JValue, the
// Register attribute, Java.Lang.Object and the boxed java.lang types, and the JavaDictionary/JavaList views.
// A handle is a reference into the handle table of the Java side in JavaSide.cs; each Java call prints one line
// "java: <Class>.<method>(<args>)" and is kept in JNIEnv.JavaCalls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Java.Interop;

namespace Android.Runtime
{
	public enum JniHandleOwnership
	{
		DoNotTransfer,
		TransferLocalRef,
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>
	/// Names the Java class, method or constructor that a managed member binds. For an interface the third
	/// argument names its Invoker type; for a method, the connector that gives its callback delegate.
	/// </summary>
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; private set; }
		public string Signature { get; private set; }
		public string Connector { get; private set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	/// <summary>
	/// One JNI argument: the field that the method's signature names is the one that is read.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout (System.Runtime.InteropServices.LayoutKind.Explicit)]
	public struct JValue
	{
		[System.Runtime.InteropServices.FieldOffset (0)] internal bool z;
		[System.Runtime.InteropServices.FieldOffset (0)] internal int i;
		[System.Runtime.InteropServices.FieldOffset (0)] internal long j;
		[System.Runtime.InteropServices.FieldOffset (0)] internal double d;
		[System.Runtime.InteropServices.FieldOffset (0)] internal IntPtr l;

		public JValue (bool value) : this () { z = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Gives the delegate that Java would call for a native method. No Java code calls back into
		/// managed code here, so the delegate is handed back as it is.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg)
		{
			return dlg;
		}
	}

	public static class JNIEnv
	{
		/// <summary>
		/// Every Java call, as "<Class>.<method>(<args>)", in the order made.
		/// </summary>
		public static List<string> JavaCalls = new List<string> ();

		public static IntPtr FindClass (string classname)
		{
			return JavaVM.Class (classname);
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
		{
			return JavaVM.Method (kls, name, signature);
		}

		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature)
		{
			return JavaVM.Method (kls, name, signature);
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			return NewGlobalRef (FindClass (JavaVM.ClassOf (JavaVM.Value (jobject))));
		}

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			return JavaVM.IsInstanceOf (JavaVM.Value (obj), ((JavaClass) JavaVM.Value (clazz)).Name);
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			return JavaVM.ClassOf (JavaVM.Value (jobject)).Replace ('/', '.');
		}

		public static IntPtr AllocObject (IntPtr jclass)
		{
			return JavaVM.NewRef (new JavaObject (((JavaClass) JavaVM.Value (jclass)).Name));
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			return AllocObject (jclass);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			JavaVM.Invoke (instance, constructorId, constructorParameters);
		}

		/// <summary>
		/// For a managed subclass: its Java object is of the subclass's own Java class.
		/// </summary>
		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return AllocObject (FindClass (JavaVM.JavaName (type)));
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			IntPtr kls = FindClass (JavaVM.ClassOf (JavaVM.Value (instance)));
			JavaVM.Invoke (instance, GetMethodID (kls, "<init>", jniCtorSignature), constructorParameters);
		}

		public static IntPtr NewString (string text)
		{
			return JavaVM.NewRef (text);
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			string text = (string) JavaVM.Value (value);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (value);
			return text;
		}

		public static IntPtr NewGlobalRef (IntPtr jobject)
		{
			return JavaVM.NewRef (JavaVM.Value (jobject));
		}

		public static void DeleteLocalRef (IntPtr jobject)
		{
			JavaVM.DeleteRef (jobject);
		}

		public static void DeleteGlobalRef (IntPtr jobject)
		{
			JavaVM.DeleteRef (jobject);
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			return value == null || value.Handle == IntPtr.Zero ? IntPtr.Zero : NewGlobalRef (value.Handle);
		}

		// Virtual and nonvirtual calls reach the same Java method: the stand-in's Java objects have no
		// managed overrides to dispatch to.
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			JavaVM.Invoke (jobject, jmethod, parms);
		}

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			JavaVM.Invoke (jobject, jmethod, parms);
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return JavaVM.NewRef (JavaVM.Invoke (jobject, jmethod, parms));
		}

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return CallObjectMethod (jobject, jmethod, parms);
		}

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return CallObjectMethod (jclass, jmethod, parms);
		}

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			object result = JavaVM.Invoke (jobject, jmethod, parms);
			return result is bool && (bool) result;
		}

		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return CallBooleanMethod (jobject, jmethod, parms);
		}

		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return Convert.ToInt64 (JavaVM.Invoke (jobject, jmethod, parms) ?? 0L);
		}

		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms)
		{
			return Convert.ToDouble (JavaVM.Invoke (jobject, jmethod, parms) ?? 0.0);
		}

		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms)
		{
			return CallDoubleMethod (jobject, jmethod, parms);
		}
	}

	/// <summary>
	/// A managed view of a java.util.Map: reads and writes go to the Java map's entries.
	/// </summary>
	public class JavaDictionary<K, V> : global::Java.Lang.Object, IDictionary<K, V>
	{
		public JavaDictionary (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		Dictionary<object, object> Map {
			get { return ((JavaObject) JavaVM.Value (Handle)).Entries; }
		}

		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (IDictionary<K, V>) global::Java.Lang.Object.GetObject (handle, transfer, typeof (JavaDictionary<K, V>));
		}

		/// <summary>
		/// A new local reference to the map: to this view's own Java map, or to a new Java map that holds a
		/// copy of a managed dictionary's entries.
		/// </summary>
		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			if (dictionary == null)
				return IntPtr.Zero;
			if (dictionary is JavaDictionary<K, V>)
				return JNIEnv.ToLocalJniHandle ((JavaDictionary<K, V>) dictionary);
			JavaObject map = new JavaObject ("java/util/HashMap");
			foreach (KeyValuePair<K, V> entry in dictionary)
				map.Entries [JavaVM.ToJava (entry.Key)] = JavaVM.ToJava (entry.Value);
			return JavaVM.NewRef (map);
		}

		public V this [K key] {
			get {
				V value;
				if (!TryGetValue (key, out value))
					throw new KeyNotFoundException ();
				return value;
			}
			set { Map [JavaVM.ToJava (key)] = JavaVM.ToJava (value); }
		}

		public ICollection<K> Keys {
			get { return Map.Keys.Select (JavaVM.ToManaged<K>).ToList (); }
		}

		public ICollection<V> Values {
			get { return Map.Values.Select (JavaVM.ToManaged<V>).ToList (); }
		}

		public int Count {
			get { return Map.Count; }
		}

		public bool IsReadOnly {
			get { return false; }
		}

		public void Add (K key, V value) { Map.Add (JavaVM.ToJava (key), JavaVM.ToJava (value)); }
		public void Add (KeyValuePair<K, V> item) { Add (item.Key, item.Value); }
		public void Clear () { Map.Clear (); }
		public bool ContainsKey (K key) { return Map.ContainsKey (JavaVM.ToJava (key)); }
		public bool Remove (K key) { return Map.Remove (JavaVM.ToJava (key)); }
		public bool Remove (KeyValuePair<K, V> item) { return Contains (item) && Remove (item.Key); }
		public void CopyTo (KeyValuePair<K, V>[] array, int arrayIndex) { this.ToList ().CopyTo (array, arrayIndex); }

		public bool Contains (KeyValuePair<K, V> item)
		{
			object value;
			return Map.TryGetValue (JavaVM.ToJava (item.Key), out value) && Equals (value, JavaVM.ToJava (item.Value));
		}

		public bool TryGetValue (K key, out V value)
		{
			object found;
			bool has = Map.TryGetValue (JavaVM.ToJava (key), out found);
			value = has ? JavaVM.ToManaged<V> (found) : default (V);
			return has;
		}

		public IEnumerator<KeyValuePair<K, V>> GetEnumerator ()
		{
			foreach (KeyValuePair<object, object> entry in Map.ToList ())
				yield return new KeyValuePair<K, V> (JavaVM.ToManaged<K> (entry.Key), JavaVM.ToManaged<V> (entry.Value));
		}

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}
	}

	/// <summary>
	/// A managed view of a java.util.List: reads and writes go to the Java list's items.
	/// </summary>
	public class JavaList<T> : global::Java.Lang.Object, IList<T>
	{
		public JavaList (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}

		List<object> Items {
			get { return ((JavaObject) JavaVM.Value (Handle)).Items; }
		}

		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			return (IList<T>) global::Java.Lang.Object.GetObject (handle, transfer, typeof (JavaList<T>));
		}

		public T this [int index] {
			get { return JavaVM.ToManaged<T> (Items [index]); }
			set { Items [index] = JavaVM.ToJava (value); }
		}

		public int Count {
			get { return Items.Count; }
		}

		public bool IsReadOnly {
			get { return false; }
		}

		public int IndexOf (T item) { return Items.IndexOf (JavaVM.ToJava (item)); }
		public void Insert (int index, T item) { Items.Insert (index, JavaVM.ToJava (item)); }
		public void RemoveAt (int index) { Items.RemoveAt (index); }
		public void Add (T item) { Items.Add (JavaVM.ToJava (item)); }
		public void Clear () { Items.Clear (); }
		public bool Contains (T item) { return IndexOf (item) >= 0; }
		public bool Remove (T item) { return Items.Remove (JavaVM.ToJava (item)); }
		public void CopyTo (T[] array, int arrayIndex) { this.ToList ().CopyTo (array, arrayIndex); }

		public IEnumerator<T> GetEnumerator ()
		{
			foreach (object item in Items.ToList ())
				yield return JavaVM.ToManaged<T> (item);
		}

		IEnumerator IEnumerable.GetEnumerator ()
		{
			return GetEnumerator ();
		}
	}
}

namespace Java.Lang
{
	using Android.Runtime;

	/// <summary>
	/// The managed peer of a Java object: Handle is its own reference to it. An object made in managed code
	/// gets a new Java object of its type's Java class; a wrapper is bound to a Java object that exists.
	/// </summary>
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject
	{
		IntPtr handle;

		public Object ()
		{
			SetHandle (JNIEnv.AllocObject (JNIEnv.FindClass (JavaVM.JavaName (GetType ()))), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object"); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		/// <summary>
		/// Takes over a local reference, or makes a reference of its own when the caller keeps the one given.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (value == IntPtr.Zero)
				return;
			handle = transfer == JniHandleOwnership.DoNotTransfer ? JNIEnv.NewGlobalRef (value) : value;
			JavaVM.Bind (handle, this);
		}

		/// <summary>
		/// The managed object that a handle belongs to when it is a T; otherwise a new wrapper: T's
		/// (IntPtr, JniHandleOwnership) constructor, or for an interface the Invoker that its Register
		/// attribute names.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return (T) GetObject (handle, transfer, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		internal static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			object peer = JavaVM.PeerOf (handle);
			if (type.IsInstanceOfType (peer)) {
				if (transfer == JniHandleOwnership.TransferLocalRef)
					JNIEnv.DeleteLocalRef (handle);
				return peer;
			}
			if (type.IsInterface) {
				string invoker = type.GetCustomAttribute<RegisterAttribute> ().Connector.Replace ('/', '+');
				type = type.Assembly.GetType (invoker, true);
			}
			ConstructorInfo ctor = type.GetConstructor (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic,
					null, new[] { typeof (IntPtr), typeof (JniHandleOwnership) }, null);
			return ctor.Invoke (BindingFlags.DoNotWrapExceptions, null, new object[] { handle, transfer }, null);
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle == IntPtr.Zero)
				return;
			JavaVM.Unbind (handle, this);
			JNIEnv.DeleteGlobalRef (handle);
			handle = IntPtr.Zero;
		}
	}

	[Register ("java/lang/Long", DoNotGenerateAcw=true)]
	public sealed class Long : Object
	{
		public Long (long value) : base (JavaVM.NewRef (value), JniHandleOwnership.TransferLocalRef)
		{
		}

		internal Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw=true)]
	public sealed class Integer : Object
	{
		public Integer (int value) : base (JavaVM.NewRef (value), JniHandleOwnership.TransferLocalRef)
		{
		}

		internal Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw=true)]
	public sealed class Boolean : Object
	{
		public Boolean (bool value) : base (JavaVM.NewRef (value), JniHandleOwnership.TransferLocalRef)
		{
		}

		internal Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}

	[Register ("java/lang/Throwable", DoNotGenerateAcw=true)]
	public class Throwable : Object
	{
		protected Throwable (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}

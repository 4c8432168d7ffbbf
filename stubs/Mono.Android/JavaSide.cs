// Stand-in for the Java side of JNI: the VM's table of references, and in place of the analytics Java library
// and its server, plain Java objects. Every method or constructor call prints "java: <Class>.<method>(<args>)"
// (strings and boxed numbers by value) and is kept in JNIEnv.JavaCalls. An object keeps what its setX got and
// gives it back from getX/isX; a setter that returns its own class returns the object (builders chain); any
// other call that returns a class other than String or a boxed number gives a new object of that class (a map
// or list starts empty, build() copies its builder's values); the rest return null, 0 or false.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace Java.Interop
{
	/// <summary>
	/// A Java object. Java strings and boxed numbers are kept as the .NET string, long, int or bool itself.
	/// </summary>
	internal sealed class JavaObject
	{
		public readonly string Class;
		public readonly Dictionary<string, object> Fields = new Dictionary<string, object> ();
		public readonly Dictionary<object, object> Entries = new Dictionary<object, object> ();
		public readonly List<object> Items = new List<object> ();
		public object Peer;

		public JavaObject (string javaClass)
		{
			Class = javaClass;
		}
	}

	internal sealed class JavaClass
	{
		public string Name;
	}

	internal sealed class JavaMethod
	{
		public string Class, Name, Returns;
		public List<string> Parameters = new List<string> ();
	}

	internal static class JavaVM
	{
		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<string, IntPtr> methods = new Dictionary<string, IntPtr> ();
		static long next = 0x100;

		// What the analytics library's constructors keep, under the names that its getters read.
		static readonly Dictionary<string, string[]> constructorKeys = new Dictionary<string, string[]> {
			{ "Transaction$Builder", new[] { "TransactionId", "TotalCostInMicros" } },
			{ "Transaction$Item$Builder", new[] { "SKU", "Name", "PriceInMicros", "Quantity" } },
		};

		// Setters whose getter reads the value under another name.
		static readonly Dictionary<string, string> getterNames = new Dictionary<string, string> {
			{ "ProductCategory", "Category" }, { "AnonymizeIp", "AnonymizeIpEnabled" }, { "Debug", "DebugEnabled" },
		};

		public static IntPtr NewRef (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (gate) {
				IntPtr handle = new IntPtr (next++);
				refs.Add (handle, value);
				return handle;
			}
		}

		public static object Value (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				object value;
				if (!refs.TryGetValue (handle, out value))
					throw new InvalidOperationException ("JNI: use of a deleted or unknown reference 0x" + handle.ToString ("x"));
				return value;
			}
		}

		public static void DeleteRef (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (gate) {
				if (!refs.Remove (handle))
					throw new InvalidOperationException ("JNI: delete of a deleted or unknown reference 0x" + handle.ToString ("x"));
			}
		}

		public static IntPtr Class (string name)
		{
			lock (gate) {
				IntPtr handle;
				if (!classes.TryGetValue (name, out handle))
					classes.Add (name, handle = NewRef (new JavaClass { Name = name }));
				return handle;
			}
		}

		public static IntPtr Method (IntPtr kls, string name, string signature)
		{
			string owner = ((JavaClass) Value (kls)).Name;
			lock (gate) {
				IntPtr handle;
				if (!methods.TryGetValue (owner + "." + name + signature, out handle)) {
					JavaMethod method = new JavaMethod { Class = owner, Name = name };
					int i = 1;
					while (signature [i] != ')')
						method.Parameters.Add (NextType (signature, ref i));
					i++;
					method.Returns = NextType (signature, ref i);
					methods.Add (owner + "." + name + signature, handle = NewRef (method));
				}
				return handle;
			}
		}

		static string NextType (string signature, ref int i)
		{
			int start = i;
			while (signature [i] == '[')
				i++;
			i = signature [i] == 'L' ? signature.IndexOf (';', i) + 1 : i + 1;
			return signature.Substring (start, i - start);
		}

		public static void Bind (IntPtr handle, object peer)
		{
			JavaObject java = Value (handle) as JavaObject;
			if (java != null && java.Peer == null)
				java.Peer = peer;
		}

		public static void Unbind (IntPtr handle, object peer)
		{
			JavaObject java = Value (handle) as JavaObject;
			if (java != null && java.Peer == peer)
				java.Peer = null;
		}

		public static object PeerOf (IntPtr handle)
		{
			JavaObject java = Value (handle) as JavaObject;
			return java == null ? null : java.Peer;
		}

		/// <summary>
		/// The Java class of a managed type: the one its Register attribute names, else one named after it.
		/// </summary>
		public static string JavaName (Type type)
		{
			RegisterAttribute register = type.GetCustomAttribute<RegisterAttribute> (false);
			if (register != null)
				return register.Name;
			return (type.Namespace ?? "").ToLowerInvariant ().Replace ('.', '/') + "/" + type.Name;
		}

		public static string ClassOf (object value)
		{
			if (value is JavaObject)
				return ((JavaObject) value).Class;
			if (value is JavaClass)
				return "java/lang/Class";
			if (value is string)
				return "java/lang/String";
			if (value is long)
				return "java/lang/Long";
			if (value is int)
				return "java/lang/Integer";
			if (value is bool)
				return "java/lang/Boolean";
			return "java/lang/Double";
		}

		/// <summary>
		/// An object is an instance of its own class and of java.lang.Object; one made for a managed object
		/// is also an instance of every class and interface that its managed type registers.
		/// </summary>
		public static bool IsInstanceOf (object value, string javaClass)
		{
			if (javaClass == "java/lang/Object" || ClassOf (value) == javaClass)
				return true;
			JavaObject java = value as JavaObject;
			if (java == null || java.Peer == null)
				return false;
			Type type = java.Peer.GetType ();
			return type.GetInterfaces ().Concat (Ancestors (type)).Any (t => {
				RegisterAttribute register = t.GetCustomAttribute<RegisterAttribute> (false);
				return register != null && register.Name == javaClass;
			});
		}

		static IEnumerable<Type> Ancestors (Type type)
		{
			for (; type != null; type = type.BaseType)
				yield return type;
		}

		public static object ToJava (object value)
		{
			IJavaObject java = value as IJavaObject;
			return java != null ? Value (java.Handle) : value;
		}

		public static T ToManaged<T> (object value)
		{
			if (value == null)
				return default (T);
			if (value is T)
				return (T) value;
			return (T) global::Java.Lang.Object.GetObject (NewRef (value), JniHandleOwnership.TransferLocalRef, typeof (T));
		}

		/// <summary>
		/// Runs a Java method or constructor on an object (or, for a static method, on its class) and gives
		/// its result as a Java value.
		/// </summary>
		public static object Invoke (IntPtr self, IntPtr methodId, JValue[] args)
		{
			JavaMethod method = (JavaMethod) Value (methodId);
			JavaObject target = Value (self) as JavaObject;
			object[] values = method.Parameters.Select ((type, n) => Argument (type, args [n])).ToArray ();
			string owner = method.Class.Substring (method.Class.LastIndexOf ('/') + 1);
			string line = owner + "." + method.Name + "(" + string.Join (", ", values.Select (Format)) + ")";
			lock (gate) {
				Console.WriteLine ("java: " + line);
				JNIEnv.JavaCalls.Add (line);

				string name = method.Name;
				object stored;
				if (name == "<init>") {
					string[] keys;
					if (constructorKeys.TryGetValue (owner, out keys))
						for (int i = 0; i < keys.Length; i++)
							target.Fields [keys [i]] = values [i];
					return null;
				}
				if (target != null && name.StartsWith ("set") && values.Length > 0) {
					string key = name == "set" ? (string) values [0] : name.Substring (3);
					target.Fields [getterNames.ContainsKey (key) ? getterNames [key] : key] = values [values.Length - 1];
					return method.Returns == "L" + method.Class + ";" ? target : null;
				}
				if (target != null && name.StartsWith ("add") && values.Length == 1) {
					if (!target.Fields.TryGetValue (name.Substring (3) + "s", out stored))
						target.Fields [name.Substring (3) + "s"] = stored = new JavaObject ("java/util/ArrayList");
					((JavaObject) stored).Items.Add (values [0]);
					return null;
				}
				string read = name == "get" && values.Length == 1 ? (string) values [0]
					: name.StartsWith ("get") ? name.Substring (3) : name.StartsWith ("is") ? name.Substring (2) : null;
				if (target != null && read != null && target.Fields.TryGetValue (read, out stored))
					return stored;
				if (method.Returns [0] != 'L' || method.Returns.StartsWith ("Ljava/lang/") && method.Returns != "Ljava/lang/Object;")
					return null;
				JavaObject made = new JavaObject (method.Returns.Substring (1, method.Returns.Length - 2));
				if (name == "build")
					foreach (KeyValuePair<string, object> field in target.Fields)
						made.Fields [field.Key] = field.Value;
				return made;
			}
		}

		static object Argument (string type, JValue arg)
		{
			switch (type [0]) {
			case 'Z': return arg.z;
			case 'B': case 'C': case 'S': case 'I': return arg.i;
			case 'J': return arg.j;
			case 'D': return arg.d;
			default: return Value (arg.l);
			}
		}

		/// <summary>
		/// Strings and numbers by value, maps as {key=value, ...}, lists as [item, ...], other objects by class.
		/// </summary>
		public static string Format (object value)
		{
			if (value == null)
				return "null";
			if (value is bool)
				return (bool) value ? "true" : "false";
			if (value is IFormattable)
				return ((IFormattable) value).ToString (null, CultureInfo.InvariantCulture);
			if (value is string)
				return (string) value;
			if (value is JavaClass)
				return ((JavaClass) value).Name;
			JavaObject java = (JavaObject) value;
			if (java.Class.EndsWith ("Map"))
				return "{" + string.Join (", ", java.Entries.Select (e => Format (e.Key) + "=" + Format (e.Value))) + "}";
			if (java.Class.EndsWith ("List"))
				return "[" + string.Join (", ", java.Items.Select (Format)) + "]";
			return java.Class.Substring (java.Class.LastIndexOf ('/') + 1);
		}
	}
}

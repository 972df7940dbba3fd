// Stand-in for Mono.Android's JNI layer (Android.Runtime, Java.Interop): Android is the host and is not
// on these machines. JNIEnv keeps a table of handles (classes, method and field ids, strings, arrays,
// objects); each Java method call writes one log line, as logcat would, and returns its type's default.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Constructor | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; private set; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	[StructLayout (LayoutKind.Explicit)]
	public struct JValue
	{
		[FieldOffset (0)] public bool z;
		[FieldOffset (0)] public int i;
		[FieldOffset (0)] public long j;
		[FieldOffset (0)] public float f;
		[FieldOffset (0)] public double d;
		[FieldOffset (0)] public IntPtr l;
		public JValue (bool value) : this () { z = value; }
		public JValue (int value) : this () { i = value; }
		public JValue (long value) : this () { j = value; }
		public JValue (float value) : this () { f = value; }
		public JValue (double value) : this () { d = value; }
		public JValue (IntPtr value) : this () { l = value; }
		public JValue (IJavaObject value) : this () { l = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged. Mono.Android wraps it so that a managed exception thrown
		/// inside is caught and passed on to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) { return dlg; }
	}

	/// <summary>The host's log (logcat): every line is printed and kept.</summary>
	public static class Logcat
	{
		static readonly List<string> lines = new List<string> ();
		public static void Write (string tag, string message)
		{
			string line = tag + ": " + message;
			lock (lines)
				lines.Add (line);
			System.Console.WriteLine (line);
		}
		public static string[] Lines {
			get { lock (lines) return lines.ToArray (); }
		}
	}

	public static unsafe class JNIEnv
	{
		class Entry
		{
			public string Class;
			public string Name;
			public string Signature;
			public object Value;
			public WeakReference Peer;
		}

		static readonly Dictionary<IntPtr, Entry> table = new Dictionary<IntPtr, Entry> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static long next = 0x1000;

		static IntPtr Add (Entry e)
		{
			lock (table) {
				IntPtr h = new IntPtr (next += 4);
				table [h] = e;
				return h;
			}
		}

		static Entry Get (IntPtr h)
		{
			lock (table) {
				Entry e;
				return h != IntPtr.Zero && table.TryGetValue (h, out e) ? e : null;
			}
		}

		internal static IntPtr NewObject (string className, Java.Lang.Object peer)
		{
			return Add (new Entry { Class = className, Peer = peer == null ? null : new WeakReference (peer) });
		}

		internal static void SetPeer (IntPtr handle, Java.Lang.Object peer)
		{
			Entry e = Get (handle);
			if (e != null)
				e.Peer = new WeakReference (peer);
		}

		internal static string JavaName (Type type)
		{
			for (Type t = type; t != null; t = t.BaseType) {
				var r = t.GetCustomAttribute<RegisterAttribute> (false);
				if (r != null)
					return r.Name;
			}
			return type.FullName.Replace ('.', '/');
		}

		public static IntPtr FindClass (string classname)
		{
			lock (classes) {
				IntPtr h;
				if (!classes.TryGetValue (classname, out h))
					classes [classname] = h = Add (new Entry { Class = "java/lang/Class", Name = classname });
				return h;
			}
		}

		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (className);
			return cachedJniClassHandle;
		}

		public static IntPtr FindClass (Type type)
		{
			return FindClass (JavaName (type));
		}

		static IntPtr MemberId (IntPtr kls, string name, string signature)
		{
			Entry c = Get (kls);
			return Add (new Entry { Class = c == null ? null : c.Name, Name = name, Signature = signature });
		}

		/// <summary>
		/// These four never fail and hand out a fresh id on every call, even for the same name and
		/// signature. Real JNI throws NoSuchMethodError or NoSuchFieldError when the member is
		/// missing.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) { return MemberId (kls, name, signature); }
		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) { return MemberId (kls, name, signature); }
		public static IntPtr GetFieldID (IntPtr kls, string name, string signature) { return MemberId (kls, name, signature); }
		public static IntPtr GetStaticFieldID (IntPtr kls, string name, string signature) { return MemberId (kls, name, signature); }

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			Entry e = Get (jobject);
			return FindClass (e == null || e.Class == null ? "java/lang/Object" : e.Class);
		}

		/// <summary>
		/// Only an exact class-name match counts, so an object is never an instance of its
		/// superclasses or interfaces here, unlike JNI IsInstanceOf, which checks assignability.
		/// </summary>
		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			Entry e = Get (obj), c = Get (clazz);
			return e != null && c != null && e.Class == c.Name;
		}

		public static string GetClassNameFromInstance (IntPtr jobject)
		{
			Entry e = Get (jobject);
			return e == null ? null : e.Class;
		}

		/// <summary>
		/// References are not tracked: the same handle comes back, and deleting does nothing. Real
		/// JNI returns a distinct global reference, and the delete calls free references.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) { return jobject; }
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) { }

		// Argument types from a JNI signature: "(Ljava/lang/String;IJ)V" gives L, I, J.
		static List<char> ArgTypes (string signature)
		{
			var list = new List<char> ();
			if (signature == null)
				return list;
			int i = signature.IndexOf ('(') + 1;
			while (i > 0 && i < signature.Length && signature [i] != ')') {
				char c = signature [i];
				while (signature [i] == '[')
					i++;
				if (c == '[')
					c = 'L';
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				list.Add (c);
				i++;
			}
			return list;
		}

		static string Format (JValue v, char type)
		{
			switch (type) {
			case 'Z': return v.z ? "true" : "false";
			case 'B': case 'C': case 'S': case 'I': return v.i.ToString ();
			case 'J': return v.j.ToString ();
			case 'F': return v.f.ToString (System.Globalization.CultureInfo.InvariantCulture);
			case 'D': return v.d.ToString (System.Globalization.CultureInfo.InvariantCulture);
			}
			Entry e = Get (v.l);
			if (e == null)
				return "null";
			if (e.Value is string)
				return (string) e.Value;
			object peer = e.Peer == null ? null : e.Peer.Target;
			if (peer != null && peer.GetType ().GetMethod ("ToString", Type.EmptyTypes).DeclaringType != typeof (object))
				return peer.ToString ();
			if (e.Value != null)
				return e.Class;
			return e.Class + "@" + v.l.ToString ("x");
		}

		// The arguments as the log shows them: at most count of them, or all the signature names for -1.
		static string Args (string signature, JValue* parms, int count)
		{
			var args = new StringBuilder ();
			var types = ArgTypes (signature);
			for (int i = 0; parms != null && i < types.Count && (count < 0 || i < count); i++)
				args.Append (i == 0 ? "" : ", ").Append (Format (parms [i], types [i]));
			return args.ToString ();
		}

		static void Call (IntPtr jobject, IntPtr jmethod, JValue* parms, int count)
		{
			Entry m = Get (jmethod), o = Get (jobject);
			string cls = o != null && o.Class != null ? o.Class : (m != null ? m.Class : "?");
			if (o != null && o.Name != null && o.Class == "java/lang/Class")
				cls = o.Name;
			Logcat.Write ("I/JNI", cls + "." + (m == null ? "?" : m.Name) + "(" + Args (m == null ? null : m.Signature, parms, count) + ")");
		}

		static void Call (IntPtr jobject, IntPtr jmethod, JValue[] parms)
		{
			fixed (JValue* p = parms)
				Call (jobject, jmethod, parms == null || parms.Length == 0 ? null : p, parms == null ? 0 : parms.Length);
		}

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { Call (jobject, jmethod, null, 0); }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Call (jobject, jmethod, parms); }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return false; }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return false; }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return 0; }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return 0; }
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return 0; }
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return 0; }
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return 0; }
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return 0; }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return IntPtr.Zero; }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return IntPtr.Zero; }

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Call (jobject, jmethod, null, 0); }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Call (jobject, jmethod, parms); }
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return false; }
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return false; }
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return 0; }
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return 0; }
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return 0; }
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return 0; }
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return 0; }
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return 0; }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Call (jobject, jmethod, null, 0); return IntPtr.Zero; }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jobject, jmethod, parms, -1); return IntPtr.Zero; }

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod) { Call (jclass, jmethod, null, 0); }
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jclass, jmethod, parms, -1); }
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) { Call (jclass, jmethod, null, 0); return false; }
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod) { Call (jclass, jmethod, null, 0); return 0; }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) { Call (jclass, jmethod, null, 0); return IntPtr.Zero; }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { Call (jclass, jmethod, parms, -1); return IntPtr.Zero; }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Call (jclass, jmethod, parms); return IntPtr.Zero; }

		/// <summary>
		/// Field reads always give zero or a null handle, and SetField drops its value. Real JNI
		/// reads and writes the Java field.
		/// </summary>
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) { return IntPtr.Zero; }
		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) { return IntPtr.Zero; }
		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) { return 0; }
		public static float GetFloatField (IntPtr jobject, IntPtr jfieldID) { return 0; }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, int val) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, float val) { }

		static IntPtr Create (string className, string signature, JValue[] parms)
		{
			fixed (JValue* p = parms)
				return Create (className, signature, parms == null || parms.Length == 0 ? null : p, parms == null ? 0 : parms.Length);
		}

		static IntPtr Create (string className, string signature, JValue* parms, int count = -1)
		{
			IntPtr h = NewObject (className, null);
			Logcat.Write ("I/JNI", "new " + className + "(" + Args (signature, parms, count) + ")");
			return h;
		}

		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return Create (jniClassName, jniCtorSignature, constructorParameters);
		}

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return Create (JavaName (type), jniCtorSignature, constructorParameters);
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			Entry c = Get (jclass), m = Get (constructorId);
			return Create (c == null ? "?" : c.Name, m == null ? null : m.Signature, constructorParameters);
		}

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
		{
			return Create (JavaName (type), jniCtorSignature, constructorParameters);
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			Entry c = Get (jclass), m = Get (constructorId);
			return Create (c == null ? "?" : c.Name, m == null ? null : m.Signature, constructorParameters);
		}

		/// <summary>
		/// Empty in this stub, so no Java constructor runs. In Mono.Android this step invokes the
		/// constructor on the instance that StartCreateInstance allocated.
		/// </summary>
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }

		public static IntPtr NewString (string text)
		{
			return text == null ? IntPtr.Zero : Add (new Entry { Class = "java/lang/String", Value = text });
		}

		public static string GetString (IntPtr value, JniHandleOwnership transfer)
		{
			Entry e = Get (value);
			return e == null ? null : e.Value as string;
		}

		public static IntPtr NewArray<T> (T[] array)
		{
			// The class recorded is "[" plus the CLR type's name, for example "[Int32" for int[],
			// not a JNI array descriptor such as "[I". The array is cloned, so later changes to
			// the caller's array are not seen.
			return array == null ? IntPtr.Zero : Add (new Entry { Class = "[" + typeof (T).Name, Value = (T[]) array.Clone () });
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			Entry e = Get (array_ptr);
			var src = e == null ? null : e.Value as Array;
			if (src == null)
				return null;
			var result = Array.CreateInstance (element_type, src.Length);
			Array.Copy (src, result, src.Length);
			return result;
		}

		public static void CopyArray<T> (T[] src, IntPtr dest)
		{
			Entry e = Get (dest);
			var to = e == null ? null : e.Value as Array;
			if (src != null && to != null)
				Array.Copy (src, to, Math.Min (src.Length, to.Length));
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			Entry e = Get (src);
			var from = e == null ? null : e.Value as T[];
			if (from != null && dest != null)
				Array.Copy (from, dest, Math.Min (from.Length, dest.Length));
		}

		public static IntPtr ToLocalJniHandle (IJavaObject value)
		{
			// Returns the object's own handle instead of a new local reference as Mono.Android
			// does.
			return value == null ? IntPtr.Zero : value.Handle;
		}

		internal static object GetPeer (IntPtr handle)
		{
			Entry e = Get (handle);
			return e == null || e.Peer == null ? null : e.Peer.Target;
		}
	}

	public class JavaArray<T> : List<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			var a = JNIEnv.GetArray (handle, transfer, typeof (T)) as T[];
			return a == null ? null : new JavaArray<T> (a);
		}
		JavaArray (IEnumerable<T> items) : base (items) { }
	}

	public class JavaDictionary<K, V> : Dictionary<K, V>
	{
		public static IDictionary<K, V> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			// Entries are never carried over in this stub. A non-zero handle gives an empty
			// dictionary, and ToLocalJniHandle makes a new empty HashMap entry. Mono.Android
			// copies the map's contents.
			return handle == IntPtr.Zero ? null : new JavaDictionary<K, V> ();
		}

		public static IntPtr ToLocalJniHandle (IDictionary<K, V> dictionary)
		{
			return dictionary == null ? IntPtr.Zero : JNIEnv.NewObject ("java/util/HashMap", null);
		}
	}
}

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			lock (TypeManager.packages)
				for (int i = 0; i < packages.Length; i++)
					TypeManager.packages [packages [i]] = lookups [i];
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var m in mappings) {
				int colon = m.IndexOf (':');
				if (colon > 0 && m.Substring (0, colon) == javaType)
					return m.Substring (colon + 1).Replace ('/', '+');
			}
			return null;
		}
	}

	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator, Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = implementor == null ? null : implementor.Target as TImplementor;
			if (impl == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty, Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			TImplementor impl = implementor == null ? null : implementor.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (default (TInterface));
				implementor = null;
				impl.Dispose ();
			}
		}
	}
}

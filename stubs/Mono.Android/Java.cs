// Stand-in for Mono.Android's Java.Lang, Java.IO and Java.Util types: every Java object has a handle in
// JNIEnv's table; the framework classes below are plain managed peers.
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject, IDisposable
	{
		IntPtr handle;

		public Object ()
		{
			handle = JNIEnv.NewObject (JNIEnv.JavaName (GetType ()), this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass (GetType ()); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		/// <summary>
		/// The transfer argument is ignored in this stub: no global reference is made and no local
		/// one deleted, unlike Mono.Android, which handles the reference as that argument says.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JNIEnv.SetPeer (value, this);
		}

		public void Dispose ()
		{
			Dispose (true);
		}

		/// <summary>
		/// Empty in this stub, so Dispose releases nothing and the handle stays in JNIEnv's table,
		/// while Mono.Android's Dispose releases the object's JNI reference.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		// The managed peer of a handle; a handle with none gets a peer made through the JNI
		// constructor (IntPtr, JniHandleOwnership), for an interface through its Invoker.
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			var peer = JNIEnv.GetPeer (handle) as T;
			if (peer != null)
				return peer;
			Type type = typeof (T);
			if (type.IsInterface) {
				var r = type.GetCustomAttribute<RegisterAttribute> ();
				type = r == null || string.IsNullOrEmpty (r.Connector) ? null : Type.GetType (r.Connector.Replace ('/', '+')) ?? type.Assembly.GetType (r.Connector.Split (',') [0].Replace ('/', '+'));
				if (type == null)
					return null;
			}
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
		}
	}

	public class Throwable : System.Exception, IJavaObject
	{
		IntPtr handle;
		protected Throwable (IntPtr javaReference, JniHandleOwnership transfer)
		{
			handle = javaReference;
		}
		public IntPtr Handle {
			get { return handle; }
		}
		protected virtual IntPtr ThresholdClass {
			get { return IntPtr.Zero; }
		}
		protected virtual Type ThresholdType {
			get { return typeof (Throwable); }
		}
		public void Dispose ()
		{
		}
	}

	public class Exception : Throwable
	{
		protected Exception (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}

	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.IO
{
	public class File : Java.Lang.Object
	{
		readonly string path;
		public File (string pathname)
		{
			path = pathname;
		}
		public string Path {
			get { return path.Length > 1 ? path.TrimEnd ('/') : path; }
		}
		public string AbsolutePath {
			get { return System.IO.Path.GetFullPath (Path); }
		}
		public override string ToString ()
		{
			return Path;
		}
	}

	public class FileDescriptor : Java.Lang.Object
	{
		protected FileDescriptor (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Util
{
	public class Locale : Java.Lang.Object
	{
		Locale (string language)
		{
			Language = language;
		}
		public static Locale Default {
			get { return new Locale (System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName == "iv" ? "en" : System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName); }
		}
		public string Language { get; private set; }
	}
}

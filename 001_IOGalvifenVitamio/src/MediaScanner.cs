/*
 * Wraps the Java class io.galvifen.vitamio.MediaScanner and its nested FileCacheEntry and
 * MyMediaScannerClient classes, so C# code can hold and call them and Java can call back into C#
 * instance methods. Calls from C# to Java look up a JNI class handle and a method ID and cache
 * them in static fields. Calls from Java into C# arrive at static n_ methods. A lazily built
 * delegate exposes each n_ method; the method finds the managed peer of the Java object and
 * forwards to its instance method. Strings and arrays are converted at that boundary, and a
 * changed managed array is copied back into the Java array.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Lang;

using Object		= Java.Lang.Object;
using String		= System.String;
using IDisposable	= System.IDisposable;
namespace IO.Galvifen.Vitamio {
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaScanner']"
	[global::Android.Runtime.Register ("io/galvifen/vitamio/MediaScanner", DoNotGenerateAcw=true)]
	public partial class MediaScanner : Java.Lang.Object {

		/// <summary>
		/// Holds the JNI class handle once the first class_ref lookup has run, so later lookups
		/// reuse it instead of searching by name again.
		/// </summary>
		internal static new IntPtr java_class_handle;
		/// <summary>
		/// Hides the base class's member of the same name, so JNI calls made through this type
		/// resolve against MediaScanner rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/MediaScanner", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that Release uses for its non-virtual call path; ThresholdType below is
		/// the managed type it is paired with.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return MediaScanner.class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in Release to tell whether the instance is exactly MediaScanner
		/// or a C# subclass.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (MediaScanner); }
		}

		static IntPtr id_ctor_Landroid_content_Context_;
		/// <summary>
		/// Wraps a Java object that already exists; transfer tells the base class whether the
		/// wrapper takes over the given JNI reference or leaves it with the caller.
		/// </summary>
		protected MediaScanner (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}


		static Delegate cb_release;
#pragma warning disable 0169
		/// <summary>
		/// Builds the Java-to-C# delegate for release on first request and caches it; the Register
		/// attribute on Release names this method as its connector.
		/// </summary>
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Release);
			return cb_release;
		}

		/// <summary>
		/// Entry point when Java calls release on an object with a managed peer: it resolves that
		/// peer and runs Release, including any C# override.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the JNI reference owned by the caller, since the runtime passed
			// it in and still manages it.
			MediaScanner __this = global::Java.Lang.Object.GetObject<MediaScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		static IntPtr id_release;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaScanner']/method[@name='release' and count(parameter)=0]"
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual unsafe void Release ()
		{
			// The method ID is looked up once per process and cached; ID zero means it has not
			// been resolved yet.
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			try {

				// For an exact MediaScanner a normal virtual call is made. For a C# subclass the
				// Java method is called non-virtually on this class, so Java does not dispatch
				// back into the subclass's override and loop through n_Release again. That branch
				// looks up its method ID on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_release);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()V"));
			} finally {
			}
		}


		static Delegate cb_scanDirectories_arrayLjava_lang_String_;
#pragma warning disable 0169
		static Delegate GetScanDirectories_arrayLjava_lang_String_Handler ()
		{
			if (cb_scanDirectories_arrayLjava_lang_String_ == null)
				cb_scanDirectories_arrayLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ScanDirectories_arrayLjava_lang_String_);
			return cb_scanDirectories_arrayLjava_lang_String_;
		}

		/// <summary>
		/// Forwards Java's scanDirectories call to the managed ScanDirectories with the Java
		/// String[] turned into a string[].
		/// </summary>
		static void n_ScanDirectories_arrayLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			MediaScanner __this = global::Java.Lang.Object.GetObject<MediaScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java array into a new managed array, so changes the method makes are not
			// seen by Java until the copy-back below.
			string[] p0 = (string[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (string));
			__this.ScanDirectories (p0);
			// Writes the managed array back into the Java array after the call, so element changes
			// are visible to the Java caller; a null argument has nothing to copy.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
#pragma warning restore 0169

		static IntPtr id_scanDirectories_arrayLjava_lang_String_;


		static Delegate cb_scanSingleFile_Ljava_lang_String_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetScanSingleFile_Ljava_lang_String_Ljava_lang_String_Handler ()
		{
			if (cb_scanSingleFile_Ljava_lang_String_Ljava_lang_String_ == null)
				cb_scanSingleFile_Ljava_lang_String_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_ScanSingleFile_Ljava_lang_String_Ljava_lang_String_);
			return cb_scanSingleFile_Ljava_lang_String_Ljava_lang_String_;
		}

		/// <summary>
		/// Converts both Java strings to C# strings, calls ScanSingleFile, and returns its
		/// Android.Net.Uri to Java.
		/// </summary>
		static IntPtr n_ScanSingleFile_Ljava_lang_String_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			MediaScanner __this = global::Java.Lang.Object.GetObject<MediaScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri __ret = __this.ScanSingleFile (p0, p1);
			// The Uri goes back as a new local JNI reference, which Java owns once the call
			// returns.
			return JNIEnv.ToLocalJniHandle (__ret);
		}
#pragma warning restore 0169

		static IntPtr id_scanSingleFile_Ljava_lang_String_Ljava_lang_String_;

		// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaScanner$FileCacheEntry']"
		[global::Android.Runtime.Register ("io/galvifen/vitamio/MediaScanner$FileCacheEntry", DoNotGenerateAcw=true)]
		public partial class FileCacheEntry : Java.Lang.Object {

			/// <summary>
			/// Only a wrapping constructor is shown; instances come from existing Java objects.
			/// </summary>
			protected FileCacheEntry (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}



		}
		// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaScanner$MyMediaScannerClient']"
		[global::Android.Runtime.Register ("io/galvifen/vitamio/MediaScanner$MyMediaScannerClient", DoNotGenerateAcw=true)]
		public partial class MyMediaScannerClient : Java.Lang.Object, IMediaScannerClient {

			/// <summary>
			/// Separate cache of the class handle for the nested Java class, whose JNI name uses $
			/// between the outer and inner class names.
			/// </summary>
			internal static new IntPtr java_class_handle;
			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/galvifen/vitamio/MediaScanner$MyMediaScannerClient", ref java_class_handle);
				}
			}

			/// <summary>
			/// Gives the nested class its own threshold pair, so a virtual-versus-non-virtual check
			/// for it would compare against MyMediaScannerClient, not MediaScanner.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return MediaScanner.MyMediaScannerClient.class_ref; }
			}

			protected override System.Type ThresholdType {
				get { return typeof (MediaScanner.MyMediaScannerClient); }
			}

			/// <summary>
			/// Wraps an existing Java client object; transfer controls ownership of the reference
			/// as in the outer class.
			/// </summary>
			protected MyMediaScannerClient (IntPtr javaReference, JniHandleOwnership transfer)
				: base (javaReference, transfer)
			{
			}


			static Delegate cb_addNoMediaFolder_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetAddNoMediaFolder_Ljava_lang_String_Handler ()
			{
				if (cb_addNoMediaFolder_Ljava_lang_String_ == null)
					cb_addNoMediaFolder_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddNoMediaFolder_Ljava_lang_String_);
				return cb_addNoMediaFolder_Ljava_lang_String_;
			}

			/// <summary>
			/// Forwards Java's addNoMediaFolder call with its single Java string converted to a C#
			/// string.
			/// </summary>
			static void n_AddNoMediaFolder_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				MediaScanner.MyMediaScannerClient __this = global::Java.Lang.Object.GetObject<MediaScanner.MyMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.AddNoMediaFolder (p0);
			}
#pragma warning restore 0169

			static IntPtr id_addNoMediaFolder_Ljava_lang_String_;

			static Delegate cb_doScanFile_Ljava_lang_String_JJZ;
#pragma warning disable 0169
			static Delegate GetDoScanFile_Ljava_lang_String_JJZHandler ()
			{
				if (cb_doScanFile_Ljava_lang_String_JJZ == null)
					cb_doScanFile_Ljava_lang_String_JJZ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, long, long, bool, IntPtr>) n_DoScanFile_Ljava_lang_String_JJZ);
				return cb_doScanFile_Ljava_lang_String_JJZ;
			}

			/// <summary>
			/// The two long values and the bool cross JNI as primitives and are passed on
			/// unchanged; only the string and the returned Uri need conversion.
			/// </summary>
			static IntPtr n_DoScanFile_Ljava_lang_String_JJZ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2, bool p3)
			{
				MediaScanner.MyMediaScannerClient __this = global::Java.Lang.Object.GetObject<MediaScanner.MyMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				global::Android.Net.Uri __ret = __this.DoScanFile (p0, p1, p2, p3);
				return JNIEnv.ToLocalJniHandle (__ret);
			}
#pragma warning restore 0169

			static IntPtr id_doScanFile_Ljava_lang_String_JJZ;

			static Delegate cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_;
#pragma warning disable 0169
			static Delegate GetHandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_Handler ()
			{
				if (cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ == null)
					cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_);
				return cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_;
			}

			/// <summary>
			/// Passes a string, a byte array and a second string to HandleStringTag; the bytes are
			/// copied into a managed byte[] first.
			/// </summary>
			static void n_HandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
			{
				MediaScanner.MyMediaScannerClient __this = global::Java.Lang.Object.GetObject<MediaScanner.MyMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
				string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
				__this.HandleStringTag (p0, p1, p2);
				// Copies any changes to the managed bytes back into the Java byte array, skipped
				// when Java passed null.
				if (p1 != null)
					JNIEnv.CopyArray (p1, native_p1);
			}
#pragma warning restore 0169

			static IntPtr id_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_;

			static Delegate cb_scanFile_Ljava_lang_String_JJ;
#pragma warning disable 0169
			static Delegate GetScanFile_Ljava_lang_String_JJHandler ()
			{
				if (cb_scanFile_Ljava_lang_String_JJ == null)
					cb_scanFile_Ljava_lang_String_JJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, long>) n_ScanFile_Ljava_lang_String_JJ);
				return cb_scanFile_Ljava_lang_String_JJ;
			}

			/// <summary>
			/// Same pattern as doScanFile without the bool flag and with no return value: the
			/// string is converted and both longs are passed through.
			/// </summary>
			static void n_ScanFile_Ljava_lang_String_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2)
			{
				MediaScanner.MyMediaScannerClient __this = global::Java.Lang.Object.GetObject<MediaScanner.MyMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.ScanFile (p0, p1, p2);
			}
#pragma warning restore 0169

			static IntPtr id_scanFile_Ljava_lang_String_JJ;


			static Delegate cb_setMimeType_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetSetMimeType_Ljava_lang_String_Handler ()
			{
				if (cb_setMimeType_Ljava_lang_String_ == null)
					cb_setMimeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMimeType_Ljava_lang_String_);
				return cb_setMimeType_Ljava_lang_String_;
			}

			/// <summary>
			/// Forwards Java's setMimeType call with the string argument converted, returning
			/// nothing to Java.
			/// </summary>
			static void n_SetMimeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				MediaScanner.MyMediaScannerClient __this = global::Java.Lang.Object.GetObject<MediaScanner.MyMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.SetMimeType (p0);
			}
#pragma warning restore 0169

			static IntPtr id_setMimeType_Ljava_lang_String_;
		}
	}
}

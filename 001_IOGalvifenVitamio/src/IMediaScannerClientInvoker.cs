/*
 * Wraps a Java MediaScannerClient object so that managed code can call it, and also lets Java call
 * into managed implementations. Each managed method looks up its Java method ID the first time it
 * is needed and caches it. It then turns its arguments into JNI values, calls the Java method with
 * CallVoidMethod, and frees the local references it created. Each static n_ callback works the
 * other way: it finds the managed object for the Java handle, converts the arguments and calls the
 * interface method. The Get...Handler methods build each callback delegate on first request and
 * cache it. The global class reference taken in the constructor is used for every method-ID lookup
 * and is released in Dispose.
 */
using System;
using System.Text;
using Android.Runtime;

namespace IO.Galvifen.Vitamio
{
	[Register ("io/galvifen/vitamio/MediaScannerClient", DoNotGenerateAcw=true)]
	internal partial class IMediaScannerClientInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.IMediaScannerClient {

		/// <summary>
		/// Resolved once, when the type is initialized, and used only by Validate to check that an
		/// incoming handle is a MediaScannerClient.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaScannerClient");

		IntPtr class_ref;

		/// <summary>
		/// Validate runs before the base constructor, so a handle of the wrong Java type throws
		/// InvalidCastException before anything is wrapped. The object's runtime class is promoted
		/// to a global reference so it stays valid beyond the current JNI frame. The local
		/// reference is then deleted.
		/// </summary>
		public IMediaScannerClientInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the object's own runtime class rather than java_class_ref, so method lookups
		/// resolve against the concrete Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (IMediaScannerClientInvoker); }
		}

		public static new global::IO.Galvifen.Vitamio.IMediaScannerClient GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			// The transfer value decides whether the wrapper takes ownership of the incoming JNI
			// reference.
			return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaScannerClient"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The zero check and reset make a second Dispose call skip DeleteGlobalRef instead of
			// deleting the same reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		static Delegate cb_addNoMediaFolder_Ljava_lang_String_;
		static Delegate GetAddNoMediaFolder_Ljava_lang_String_Handler ()
		{
			// The delegate is created on the first request and then reused on every later call.
			if (cb_addNoMediaFolder_Ljava_lang_String_ == null)
				cb_addNoMediaFolder_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddNoMediaFolder_Ljava_lang_String_);
			return cb_addNoMediaFolder_Ljava_lang_String_;
		}

		static void n_AddNoMediaFolder_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because the caller owns these JNI references, so the wrapper
			// must not free them.
			global::IO.Galvifen.Vitamio.IMediaScannerClient __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddNoMediaFolder (p0);
		}

		IntPtr id_addNoMediaFolder_Ljava_lang_String_;
		public unsafe void AddNoMediaFolder (string p0)
		{
			// Method IDs are cached per instance because they are looked up against this object's
			// class_ref.
			if (id_addNoMediaFolder_Ljava_lang_String_ == IntPtr.Zero)
				id_addNoMediaFolder_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addNoMediaFolder", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The argument array lives on the stack and is only valid for the duration of this
			// call.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_addNoMediaFolder_Ljava_lang_String_, __args);
			// Freeing the string's local reference after the call stops repeated calls from
			// filling the JNI local reference table.
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_;
		static Delegate GetHandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_Handler ()
		{
			if (cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ == null)
				cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>) n_HandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_);
			return cb_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_;
		}

		static void n_HandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::IO.Galvifen.Vitamio.IMediaScannerClient __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			string p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			__this.HandleStringTag (p0, p1, p2);
			// Copies the handler's changes to the byte array back into the Java array, so the Java
			// caller sees them. A null array skips the copy.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
		}

		IntPtr id_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_;
		public unsafe void HandleStringTag (string p0, byte[] p1, string p2)
		{
			if (id_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ == IntPtr.Zero)
				id_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "handleStringTag", "(Ljava/lang/String;[BLjava/lang/String;)V");
			// Three local references are created here. They are released after the call in the
			// same order as the arguments.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (native_p1);
			__args [2] = new JValue (native_p2);
			JNIEnv.CallVoidMethod (Handle, id_handleStringTag_Ljava_lang_String_arrayBLjava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			// When p1 is non-null, anything the Java method wrote into the array is copied back
			// into p1 before the array's local reference is deleted.
			if (p1 != null) {
				JNIEnv.CopyArray (native_p1, p1);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			JNIEnv.DeleteLocalRef (native_p2);
		}

		static Delegate cb_scanFile_Ljava_lang_String_JJ;
		static Delegate GetScanFile_Ljava_lang_String_JJHandler ()
		{
			if (cb_scanFile_Ljava_lang_String_JJ == null)
				cb_scanFile_Ljava_lang_String_JJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, long>) n_ScanFile_Ljava_lang_String_JJ);
			return cb_scanFile_Ljava_lang_String_JJ;
		}

		/// <summary>
		/// The two long arguments pass straight through without conversion. Only the string needs
		/// marshalling.
		/// </summary>
		static void n_ScanFile_Ljava_lang_String_JJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2)
		{
			global::IO.Galvifen.Vitamio.IMediaScannerClient __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ScanFile (p0, p1, p2);
		}

		IntPtr id_scanFile_Ljava_lang_String_JJ;
		public unsafe void ScanFile (string p0, long p1, long p2)
		{
			if (id_scanFile_Ljava_lang_String_JJ == IntPtr.Zero)
				id_scanFile_Ljava_lang_String_JJ = JNIEnv.GetMethodID (class_ref, "scanFile", "(Ljava/lang/String;JJ)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [3];
			__args [0] = new JValue (native_p0);
			// The long values are stored directly in JValue, so only native_p0 needs a
			// DeleteLocalRef afterwards.
			__args [1] = new JValue (p1);
			__args [2] = new JValue (p2);
			JNIEnv.CallVoidMethod (Handle, id_scanFile_Ljava_lang_String_JJ, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}

		static Delegate cb_setMimeType_Ljava_lang_String_;
		static Delegate GetSetMimeType_Ljava_lang_String_Handler ()
		{
			if (cb_setMimeType_Ljava_lang_String_ == null)
				cb_setMimeType_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMimeType_Ljava_lang_String_);
			return cb_setMimeType_Ljava_lang_String_;
		}

		static void n_SetMimeType_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.IMediaScannerClient __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.IMediaScannerClient> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMimeType (p0);
		}

		IntPtr id_setMimeType_Ljava_lang_String_;
		/// <summary>
		/// Same pattern as AddNoMediaFolder: a cached ID, one string local reference, a void call
		/// and then cleanup.
		/// </summary>
		public unsafe void SetMimeType (string p0)
		{
			if (id_setMimeType_Ljava_lang_String_ == IntPtr.Zero)
				id_setMimeType_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMimeType", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_setMimeType_Ljava_lang_String_, __args);
			JNIEnv.DeleteLocalRef (native_p0);
		}
	}
}

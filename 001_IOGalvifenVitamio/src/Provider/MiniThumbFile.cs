/*
 * Connects a Java class to managed code through JNI. The Java class handle is looked up once and
 * cached, and each overridable method keeps a cached delegate, a static callback and a method ID.
 * Calls from Java enter through the n_ callbacks, which find the managed wrapper for the Java
 * instance and forward to the managed method. Byte arrays are copied into managed arrays for the
 * call and copied back afterwards, so Java callers see any writes.
 */
using System;
using Android.Runtime;
using Android.Provider;
using Android.Graphics;

namespace IO.Galvifen.Vitamio.Provider
{
	[Register("io/galvifen/vitamio/provider/MiniThumbFile", DoNotGenerateAcw=true)]
	public partial class MiniThumbFile : Java.Lang.Object
	{
		/// <summary>
		/// Exposes the value registered under the Java field name BYTES_PER_MINTHUMB.
		/// </summary>
		[Register("BYTES_PER_MINTHUMB")]
		protected const int BytesPerMinthumb = 10000;
		
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// FindClass is given the field by ref, so the lookup runs on first access and
				// later accesses reuse the stored handle.
				return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MiniThumbFile", ref java_class_handle);
			}
		}

		/// <summary>
		/// Deactivate compares against ThresholdType and ThresholdClass to choose between virtual
		/// and non-virtual Java dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (MiniThumbFile); }
		}

		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether this wrapper takes ownership
		/// of that handle.
		/// </summary>
		protected MiniThumbFile (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}

		static Delegate cb_deactivate;
		static Delegate GetDeactivateHandler ()
		{
			// The delegate is created on the first request and cached, so later registrations
			// reuse the same instance.
			if (cb_deactivate == null)
				cb_deactivate = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Deactivate);
			return cb_deactivate;
		}

		static void n_Deactivate (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the handle belongs to the incoming JNI call, not to
			// this wrapper.
			MiniThumbFile __this = Java.Lang.Object.GetObject<MiniThumbFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Deactivate ();
		}

		static IntPtr id_deactivate;
		[Register ("deactivate", "()V", "GetDeactivateHandler")]
		protected virtual void Deactivate ()
		{
			if (id_deactivate == IntPtr.Zero)
				id_deactivate = JNIEnv.GetMethodID (class_ref, "deactivate", "()V");
			try {

				// A managed subclass gets a non-virtual call to the Java implementation, which
				// stops Java from dispatching back into the subclass override. That branch looks
				// up its method ID on every call.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_deactivate);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "deactivate", "()V"));
			} finally {
			}
		}

		static Delegate cb_getMagic_J;
		static Delegate GetGetMagic_JHandler ()
		{
			if (cb_getMagic_J == null)
				cb_getMagic_J = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, long>) n_GetMagic_J);
			return cb_getMagic_J;
		}

		static long n_GetMagic_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			MiniThumbFile __this = Java.Lang.Object.GetObject<MiniThumbFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetMagic (p0);
		}

		static IntPtr id_getMagic_J;

		static Delegate cb_getMiniThumbFromFile_JarrayB;
		static Delegate GetGetMiniThumbFromFile_JarrayBHandler ()
		{
			if (cb_getMiniThumbFromFile_JarrayB == null)
				cb_getMiniThumbFromFile_JarrayB = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long, IntPtr, IntPtr>) n_GetMiniThumbFromFile_JarrayB);
			return cb_getMiniThumbFromFile_JarrayB;
		}

		static IntPtr n_GetMiniThumbFromFile_JarrayB (IntPtr jnienv, IntPtr native__this, long p0, IntPtr native_p1)
		{
			MiniThumbFile __this = Java.Lang.Object.GetObject<MiniThumbFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// The returned managed array becomes a new Java array, and p1 is then copied back so
			// writes to the buffer reach the caller's array. When p1 is null, nothing is copied.
			IntPtr __ret = JNIEnv.NewArray (__this.GetMiniThumbFromFile (p0, p1));
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}

		static IntPtr id_getMiniThumbFromFile_JarrayB;

		static IntPtr id_ctor_Landroid_net_Uri_;

		static IntPtr id_instance_Landroid_net_Uri_;

		static IntPtr id_reset;
		[Register ("reset", "()V", "")]
		protected static void Reset()
		{
			if (id_reset == IntPtr.Zero)
				id_reset = JNIEnv.GetStaticMethodID (class_ref, "reset", "()V");
			try {
				// Calls the static Java method on the class itself, with no instance handle.
				JNIEnv.CallStaticVoidMethod (class_ref, id_reset);
			} finally {
			}
		}

		static Delegate cb_saveMiniThumbToFile_arrayBJJ;
		static Delegate GetSaveMiniThumbToFile_arrayBJJHandler ()
		{
			if (cb_saveMiniThumbToFile_arrayBJJ == null)
				cb_saveMiniThumbToFile_arrayBJJ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, long, long>) n_SaveMiniThumbToFile_arrayBJJ);
			return cb_saveMiniThumbToFile_arrayBJJ;
		}

		static void n_SaveMiniThumbToFile_arrayBJJ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, long p1, long p2)
		{
			MiniThumbFile __this = Java.Lang.Object.GetObject<MiniThumbFile> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SaveMiniThumbToFile (p0, p1, p2);
			// Copies p0 back to the Java array after the save, in the same way as the read
			// callback.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}

		static IntPtr id_saveMiniThumbToFile_arrayBJJ;
	}
}

/*
 * Wraps a Java object of the class registered as privotix/N, exposing it to managed code as both
 * IN and IDorlatorAdEventListener. Calls from managed code go through the On... methods, each of
 * which resolves a JNI method ID once per instance against the stored class reference and then
 * invokes it on Handle. Calls from Java arrive at the static n_ handlers, which look up the
 * managed peer as IN and cast it to the listener interface before forwarding. The delegates for
 * those handlers are built on demand and cached in static fields. The class reference is taken in
 * the constructor and released in Dispose.
 */
using System;
using System.Linq;

using Java.Interop;
using Android.Runtime;
using Com.Privotix.Ads;

namespace Privotix {
	[global::Android.Runtime.Register ("privotix/N", DoNotGenerateAcw=true)]
	internal partial class INInvoker : global::Java.Lang.Object, global::Privotix.IN, global::Privotix.IDorlatorAdEventListener {
		/// <summary>
		/// Looked up once for the type and shared by every instance; Validate compares each
		/// incoming handle against it before the wrapper is built.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("privotix/N");

		/// <summary>
		/// Validate runs inside the base constructor call, so a handle of the wrong class throws
		/// before the base takes it over. The runtime class of the real object, which may be a
		/// subclass, is kept as a global reference because the local reference stops being valid
		/// when the current JNI frame ends; the local reference is then deleted straight away.
		/// </summary>
		public INInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the managed peer typed as IN, reusing an existing one for the handle or creating
		/// one, with transfer governing ownership of the reference.
		/// </summary>
		public static global::Privotix.IN GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Privotix.IN> (handle, transfer);
		}

		/// <summary>
		/// Accepts instances of the registered class and its subclasses; otherwise the message
		/// reports the object's actual Java class name.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "privotix.N"));
			return handle;
		}

		/// <summary>
		/// Frees the global class reference only if one is held, then zeroes it so a repeated
		/// Dispose cannot delete it again, before the base releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		#pragma warning disable 0169
		// This member is here only to keep the delegates from being collected.
		static Delegate GetOnControllerWebViewReady_IIHandler ()
		{
			// Built on first request and kept in the static field; the cast gives the native
			// signature: JNIEnv pointer, object handle and two ints.
			if (cb_onControllerWebViewReady_II == null)
				cb_onControllerWebViewReady_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnControllerWebViewReady_II);
			return cb_onControllerWebViewReady_II;
		}

		static Delegate GetOnLeaveExpandModeHandler ()
		{
			if (cb_onLeaveExpandMode == null)
				cb_onLeaveExpandMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnLeaveExpandMode);
			return cb_onLeaveExpandMode;
		}

		static Delegate GetOnPrepareExpandModeHandler ()
		{
			if (cb_onPrepareExpandMode == null)
				cb_onPrepareExpandMode = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnPrepareExpandMode);
			return cb_onPrepareExpandMode;
		}

		static Delegate GetOnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_Handler ()
		{
			// This delegate has three IntPtr parameters, because the error code object reaches it
			// as a separate handle.
			if (cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ == null)
				cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_);
			return cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
		}

		static Delegate GetOnDorlatorAdReceivedHandler ()
		{
			if (cb_onDorlatorAdReceived == null)
				cb_onDorlatorAdReceived = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorAdReceived);
			return cb_onDorlatorAdReceived;
		}

		static Delegate GetOnDorlatorDismissHandler ()
		{
			if (cb_onDorlatorDismiss == null)
				cb_onDorlatorDismiss = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorDismiss);
			return cb_onDorlatorDismiss;
		}

		static Delegate GetOnDorlatorLeaveApplicationHandler ()
		{
			if (cb_onDorlatorLeaveApplication == null)
				cb_onDorlatorLeaveApplication = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorLeaveApplication);
			return cb_onDorlatorLeaveApplication;
		}

		static Delegate GetOnDorlatorPresentHandler ()
		{
			if (cb_onDorlatorPresent == null)
				cb_onDorlatorPresent = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnDorlatorPresent);
			return cb_onDorlatorPresent;
		}

		static void n_OnControllerWebViewReady_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			// The peer is fetched as IN and then cast to the listener interface to make the call;
			// that cast throws InvalidCastException if the bound peer does not implement the
			// listener. DoNotTransfer leaves the handle owned by the JNI caller.
			global::Privotix.IN __this = global::Java.Lang.Object.GetObject<global::Privotix.IN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Privotix.IDorlatorAdEventListener) __this).OnControllerWebViewReady (p0, p1);
		}

		static void n_OnLeaveExpandMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IN __this = global::Java.Lang.Object.GetObject<global::Privotix.IN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Privotix.IDorlatorAdEventListener) __this).OnLeaveExpandMode ();
		}

		static void n_OnPrepareExpandMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IN __this = global::Java.Lang.Object.GetObject<global::Privotix.IN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Privotix.IDorlatorAdEventListener) __this).OnPrepareExpandMode ();
		}

		static void n_OnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Privotix.IN __this = global::Java.Lang.Object.GetObject<global::Privotix.IN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Maps the error code handle to its managed peer without taking over the reference
			// that the Java caller passed in.
			global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			((global::Privotix.IDorlatorAdEventListener) __this).OnDorlatorAdFailed (p0);
		}

		static void n_OnDorlatorAdReceived (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IN __this = global::Java.Lang.Object.GetObject<global::Privotix.IN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Privotix.IDorlatorAdEventListener) __this).OnDorlatorAdReceived ();
		}

		static void n_OnDorlatorDismiss (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IN __this = global::Java.Lang.Object.GetObject<global::Privotix.IN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Privotix.IDorlatorAdEventListener) __this).OnDorlatorDismiss ();
		}

		static void n_OnDorlatorLeaveApplication (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IN __this = global::Java.Lang.Object.GetObject<global::Privotix.IN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Privotix.IDorlatorAdEventListener) __this).OnDorlatorLeaveApplication ();
		}

		static void n_OnDorlatorPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IN __this = global::Java.Lang.Object.GetObject<global::Privotix.IN> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			((global::Privotix.IDorlatorAdEventListener) __this).OnDorlatorPresent ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Global reference to the wrapped object's runtime class, valid from the constructor until
		/// Dispose; all the method ID lookups below use it.
		/// </summary>
		IntPtr class_ref;
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Gives the base Java.Lang.Object logic this wrapper type to go with the class returned by
		/// ThresholdClass.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (INInvoker); }
		}

		static Delegate cb_onControllerWebViewReady_II;
		IntPtr id_onControllerWebViewReady_II;

		static Delegate cb_onLeaveExpandMode;
		IntPtr id_onLeaveExpandMode;
		/// <summary>
		/// The ID starts at zero and is resolved on the first call from the name and the signature
		/// ()V, meaning no arguments and a void result; later calls reuse it.
		/// </summary>
		public unsafe void OnLeaveExpandMode ()
		{
			if (id_onLeaveExpandMode == IntPtr.Zero)
				id_onLeaveExpandMode = JNIEnv.GetMethodID (class_ref, "onLeaveExpandMode", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onLeaveExpandMode);
		}

		static Delegate cb_onPrepareExpandMode;
		IntPtr id_onPrepareExpandMode;
		public unsafe void OnPrepareExpandMode ()
		{
			if (id_onPrepareExpandMode == IntPtr.Zero)
				id_onPrepareExpandMode = JNIEnv.GetMethodID (class_ref, "onPrepareExpandMode", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onPrepareExpandMode);
		}

		static Delegate cb_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;
		IntPtr id_onDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_;

		static Delegate cb_onDorlatorAdReceived;
		IntPtr id_onDorlatorAdReceived;
		/// <summary>
		/// The name and signature strings here must match the Java declaration exactly for
		/// GetMethodID to find the method.
		/// </summary>
		public unsafe void OnDorlatorAdReceived ()
		{
			if (id_onDorlatorAdReceived == IntPtr.Zero)
				id_onDorlatorAdReceived = JNIEnv.GetMethodID (class_ref, "onDorlatorAdReceived", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onDorlatorAdReceived);
		}

		static Delegate cb_onDorlatorDismiss;
		IntPtr id_onDorlatorDismiss;
		public unsafe void OnDorlatorDismiss ()
		{
			if (id_onDorlatorDismiss == IntPtr.Zero)
				id_onDorlatorDismiss = JNIEnv.GetMethodID (class_ref, "onDorlatorDismiss", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onDorlatorDismiss);
		}

		static Delegate cb_onDorlatorLeaveApplication;
		IntPtr id_onDorlatorLeaveApplication;
		/// <summary>
		/// Each instance holds its own ID, so every new wrapper performs the lookup once, on its
		/// first call.
		/// </summary>
		public unsafe void OnDorlatorLeaveApplication ()
		{
			if (id_onDorlatorLeaveApplication == IntPtr.Zero)
				id_onDorlatorLeaveApplication = JNIEnv.GetMethodID (class_ref, "onDorlatorLeaveApplication", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onDorlatorLeaveApplication);
		}

		static Delegate cb_onDorlatorPresent;
		IntPtr id_onDorlatorPresent;
		public unsafe void OnDorlatorPresent ()
		{
			if (id_onDorlatorPresent == IntPtr.Zero)
				id_onDorlatorPresent = JNIEnv.GetMethodID (class_ref, "onDorlatorPresent", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_onDorlatorPresent);
		}

	}
}

/*
 * Wraps a Java object of the class registered as privotix/M so managed code can use it as an
 * IDorlatorAdEventListener, and carries calls in both directions. Managed calls such as
 * OnDorlatorPresent look up a JNI method ID on first use, using the per-instance global class
 * reference, and invoke the Java method on Handle. Calls coming from Java land in the static n_
 * handlers, which find the managed listener bound to the incoming handle and forward the call. The
 * Get...Handler methods build those handlers as delegates and cache them. The constructor must
 * pass Validate and take the class reference before any call is made, and Dispose releases that
 * reference.
 */
using System;
using System.Linq;

using Java.Interop;
using Android.Runtime;
using Com.Privotix.Ads;

namespace Privotix {
	[global::Android.Runtime.Register ("privotix/M", DoNotGenerateAcw=true)]
	internal partial class IMInvoker : global::Java.Lang.Object, global::Privotix.IDorlatorAdEventListener {
		/// <summary>
		/// Resolved once, when the type is first used, and shared by every instance; Validate
		/// compares each incoming handle against it.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("privotix/M");

		/// <summary>
		/// Validate runs before the base constructor takes the handle, so a wrong type throws
		/// before this wrapper owns anything. The body then reads the object's actual runtime
		/// class, which may be a subclass of the registered one. It promotes that class to a global
		/// reference because a local reference is only valid in the current JNI frame, and it
		/// deletes the local reference at once so it does not sit in the local reference table.
		/// </summary>
		public IMInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Returns the managed peer already registered for the handle, or a new one; transfer says
		/// whether the caller's JNI reference is handed over with it.
		/// </summary>
		public static global::Privotix.IDorlatorAdEventListener GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Privotix.IDorlatorAdEventListener> (handle, transfer);
		}

		/// <summary>
		/// Passes the handle through unchanged when it is an instance of the registered class or a
		/// subclass; otherwise the message names the object's real Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.", 
						JNIEnv.GetClassNameFromInstance (handle), "privotix.M"));
			return handle;
		}

		/// <summary>
		/// Zeroing class_ref after the delete means a second Dispose skips the delete, so the same
		/// global reference is never freed twice; the base call then handles the object handle
		/// itself.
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
			// The cast fixes the native signature to a JNIEnv pointer, the object handle and two
			// ints, and the result is built only on the first request.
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
			// Unlike the other callbacks, this one receives a third handle for the error code
			// object, so its delegate takes three IntPtr arguments.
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
			// DoNotTransfer is used because the handle belongs to the JNI frame of this call, so
			// the lookup must not take it over or free it. The object returned is whatever managed
			// listener is bound to this Java object, which need not be this invoker.
			global::Privotix.IDorlatorAdEventListener __this = global::Java.Lang.Object.GetObject<global::Privotix.IDorlatorAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnControllerWebViewReady (p0, p1);
		}

		static void n_OnLeaveExpandMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IDorlatorAdEventListener __this = global::Java.Lang.Object.GetObject<global::Privotix.IDorlatorAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnLeaveExpandMode ();
		}

		static void n_OnPrepareExpandMode (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IDorlatorAdEventListener __this = global::Java.Lang.Object.GetObject<global::Privotix.IDorlatorAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnPrepareExpandMode ();
		}

		static void n_OnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Privotix.IDorlatorAdEventListener __this = global::Java.Lang.Object.GetObject<global::Privotix.IDorlatorAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The error code handle is mapped to its managed peer in the same way, without taking
			// ownership of the caller's reference.
			global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p0 = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorAdFailed (p0);
		}

		static void n_OnDorlatorAdReceived (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IDorlatorAdEventListener __this = global::Java.Lang.Object.GetObject<global::Privotix.IDorlatorAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorAdReceived ();
		}

		static void n_OnDorlatorDismiss (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IDorlatorAdEventListener __this = global::Java.Lang.Object.GetObject<global::Privotix.IDorlatorAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorDismiss ();
		}

		static void n_OnDorlatorLeaveApplication (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IDorlatorAdEventListener __this = global::Java.Lang.Object.GetObject<global::Privotix.IDorlatorAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorLeaveApplication ();
		}

		static void n_OnDorlatorPresent (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.IDorlatorAdEventListener __this = global::Java.Lang.Object.GetObject<global::Privotix.IDorlatorAdEventListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OnDorlatorPresent ();
		}
		#pragma warning restore 0169

		/// <summary>
		/// Global reference to the wrapped object's own class; the constructor sets it, Dispose
		/// clears it, and every method ID below is looked up against it.
		/// </summary>
		IntPtr class_ref;
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Returns this wrapper type to the base Java.Lang.Object logic, which uses it together
		/// with ThresholdClass above.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (IMInvoker); }
		}

		static Delegate cb_onControllerWebViewReady_II;
		IntPtr id_onControllerWebViewReady_II;

		static Delegate cb_onLeaveExpandMode;
		IntPtr id_onLeaveExpandMode;
		/// <summary>
		/// A zero ID means not yet looked up; the first call resolves it by name and by the
		/// signature ()V, meaning no arguments and no return value, then keeps it on this instance.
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
		/// The name and signature strings must match the Java declaration exactly, or GetMethodID
		/// cannot resolve the method.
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
		/// IDs are cached per instance rather than in a static, so each new wrapper repeats the
		/// lookup once, on its first call.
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

/*
 * Binds a Java web-view class, derived from C.CordovaWebView, so managed code can read its id
 * string and Java can call managed overrides of its setters and getter. Each Java method has a
 * static n_ callback reached through a cached delegate; these callbacks turn JNI arguments into
 * managed values and call the managed peer. GetDorlatorWebViewId goes the other way, calling Java
 * method "j" and converting the returned Java string into a managed string.
 */
using System;

using Android.Runtime;

namespace Com.Dorlator.Webview
{
	/// <java-name>
	/// com/dorlator/webview/DorlatorAdWebView
	/// </java-name>
	[global::Android.Runtime.Register ("com/dorlator/webview/DorlatorAdWebView", DoNotGenerateAcw=true)]
	public partial class DorlatorAdWebView : global::C.CordovaWebView {
		/// <summary>
		/// Caches the JNI class reference for the Java web-view class after the first FindClass
		/// call.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dorlator/webview/DorlatorAdWebView", ref java_class_handle);
			}
		}

		/// <summary>
		/// These identify the exact bound class that GetDorlatorWebViewId checks against when
		/// choosing between a virtual and a nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DorlatorAdWebView); }
		}

		/// <summary>
		/// Wraps an existing Java web view; transfer tells whether this wrapper takes over the
		/// reference.
		/// </summary>
		protected DorlatorAdWebView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_Landroid_app_Activity_Lvpadn_R_;

#pragma warning disable 0169
		static Delegate cb_getDorlatorWebViewId;
#pragma warning restore 0169
		/// <summary>
		/// Returns the single cached delegate that Java registration uses for method "j"; it is
		/// created on the first request.
		/// </summary>
		static Delegate GetJHandler ()
		{
			if (cb_getDorlatorWebViewId == null)
				cb_getDorlatorWebViewId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDorlatorWebViewId);
			return cb_getDorlatorWebViewId;
		}

		static IntPtr n_GetDorlatorWebViewId (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Dorlator.Webview.DorlatorAdWebView __this = global::Java.Lang.Object.GetObject<global::Com.Dorlator.Webview.DorlatorAdWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The managed result is turned into a new Java string, returned to Java as a local
			// reference.
			return JNIEnv.NewString (__this.GetDorlatorWebViewId ());
		}

		[Register ("j", "()Ljava/lang/String;", "GetJHandler")]
		public virtual string GetDorlatorWebViewId ()
		{
			// Method "j" is looked up once and its ID kept in id_getDorlatorWebViewId.
			if (id_getDorlatorWebViewId == IntPtr.Zero)
				id_getDorlatorWebViewId = JNIEnv.GetMethodID (class_ref, "j", "()Ljava/lang/String;");
			try {
				// A virtual call is used for the exact type. A managed subclass calls the Java
				// method nonvirtually so its own override is not re-entered. In both cases
				// GetString with TransferLocalRef copies the Java string and releases the returned
				// reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getDorlatorWebViewId), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "j", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		static IntPtr id_getDorlatorWebViewId;

#pragma warning disable 0169
		static Delegate cb_setAdRect_II;
#pragma warning restore 0169
		static Delegate GetSetAdRect_IIHandler ()
		{
			if (cb_setAdRect_II == null)
				cb_setAdRect_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_SetAdRect_II);
			return cb_setAdRect_II;
		}

		/// <summary>
		/// Java int arguments arrive as plain values, so they are passed straight to SetAdRect
		/// without conversion or reference handling.
		/// </summary>
		static void n_SetAdRect_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Dorlator.Webview.DorlatorAdWebView __this = global::Java.Lang.Object.GetObject<global::Com.Dorlator.Webview.DorlatorAdWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetAdRect (p0, p1);
		}

		static IntPtr id_setAdRect_II;

#pragma warning disable 0169
		static Delegate cb_setDorlatorWebViewId_Ljava_lang_String_;
#pragma warning restore 0169
		static Delegate GetSetDorlatorWebViewId_Ljava_lang_String_Handler ()
		{
			if (cb_setDorlatorWebViewId_Ljava_lang_String_ == null)
				cb_setDorlatorWebViewId_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDorlatorWebViewId_Ljava_lang_String_);
			return cb_setDorlatorWebViewId_Ljava_lang_String_;
		}

		static void n_SetDorlatorWebViewId_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorlator.Webview.DorlatorAdWebView __this = global::Java.Lang.Object.GetObject<global::Com.Dorlator.Webview.DorlatorAdWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The id string is copied into a managed string before SetDorlatorWebViewId runs; the
			// Java reference stays with the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDorlatorWebViewId (p0);
		}

		static IntPtr id_setDorlatorWebViewId_Ljava_lang_String_;

#pragma warning disable 0169
		static Delegate cb_setWebViewJsAlertShow_Z;
#pragma warning restore 0169
		static Delegate GetSetWebViewJsAlertShow_ZHandler ()
		{
			if (cb_setWebViewJsAlertShow_Z == null)
				cb_setWebViewJsAlertShow_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetWebViewJsAlertShow_Z);
			return cb_setWebViewJsAlertShow_Z;
		}

		/// <summary>
		/// The Java boolean arrives already marshalled to a managed bool and is passed on
		/// unchanged.
		/// </summary>
		static void n_SetWebViewJsAlertShow_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Dorlator.Webview.DorlatorAdWebView __this = global::Java.Lang.Object.GetObject<global::Com.Dorlator.Webview.DorlatorAdWebView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetWebViewJsAlertShow (p0);
		}

		static IntPtr id_setWebViewJsAlertShow_Z;
	}
}

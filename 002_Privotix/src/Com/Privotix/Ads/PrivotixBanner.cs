/*
 * Wraps the Java PrivotixBanner view so .NET code can build a banner for an activity, load it with
 * a PrivotixAdRequest, check whether it is ready, stop loading and destroy it. Each method looks
 * up its Java method ID once and then calls through JNI. Listener callbacks can be set directly
 * with SetAdListener or through the two events. The events share one listener object, which is
 * created on the first subscription and handed to setAdListener.
 */
using System;
using Android.Runtime;

namespace Com.Privotix.Ads
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixBanner']"
	[global::Android.Runtime.Register ("com/privotix/ads/PrivotixBanner", DoNotGenerateAcw=true)]
	public class PrivotixBanner : global::Android.Views.ViewGroup, global::Com.Privotix.Ads.IPrivotixAd
	{
		/// <summary>
		/// Class reference cached by class_ref; it stays zero until the first lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/privotix/ads/PrivotixBanner", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the .NET type this binding
		/// stands for; the methods compare GetType() with ThresholdType to choose their call path.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixBanner); }
		}

		/// <summary>
		/// Wraps an existing Java banner instead of creating one; transfer tells whether the
		/// wrapper takes over the reference it is given.
		/// </summary>
		protected PrivotixBanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_;
		[Register (".ctor", "(Landroid/app/Activity;Ljava/lang/String;Lcom/privotix/ads/PrivotixAdSize;Ljava/lang/String;)V", "")]
		public unsafe PrivotixBanner (global::Android.App.Activity p0, string p1, global::Com.Privotix.Ads.PrivotixAdSize p2, string p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when the object already has a Java peer.
			if (Handle != IntPtr.Zero)
				return;

			// The two strings become Java strings before the try, and the finally frees both local
			// references whether or not construction throws.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p3 = JNIEnv.NewString (p3);
			try {
				// The four arguments are in the Java constructor's order: activity, string, size,
				// string.
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				__args [2] = new JValue (p2);
				__args [3] = new JValue (native_p3);
				// For a managed subclass, the Java object is built from the subclass's generated
				// Java type, matched by signature, so that Java can call its overrides.
				if (GetType () != typeof (PrivotixBanner)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;Ljava/lang/String;Lcom/privotix/ads/PrivotixAdSize;Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;Ljava/lang/String;Lcom/privotix/ads/PrivotixAdSize;Ljava/lang/String;)V", __args);
					return;
				}

				// The constructor ID is looked up once and reused by every later banner of this
				// exact type.
				if (id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;Ljava/lang/String;Lcom/privotix/ads/PrivotixAdSize;Ljava/lang/String;)V");
				// StartCreateInstance allocates the Java object and FinishCreateInstance runs its
				// constructor; the handle is set in between.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_Ljava_lang_String_Lcom_privotix_ads_PrivotixAdSize_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p3);
			}
		}

		static IntPtr id_isReady;
		public unsafe virtual bool IsReady {
			[Register ("isReady", "()Z", "GetIsReadyHandler")]
			get {
				if (id_isReady == IntPtr.Zero)
					id_isReady = JNIEnv.GetMethodID (class_ref, "isReady", "()Z");
				try {
					// For exactly this type this is an ordinary virtual call. For a managed
					// subclass it is a nonvirtual call to the Java isReady, looked up on
					// ThresholdClass each time, so a subclass override that calls base does not
					// loop back into itself.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isReady);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isReady", "()Z"));
				} finally {
				}
			}
		}

		static IntPtr id_destroy;
		[Register ("destroy", "()V", "GetDestroyHandler")]
		public unsafe virtual void Destroy ()
		{
			if (id_destroy == IntPtr.Zero)
				id_destroy = JNIEnv.GetMethodID (class_ref, "destroy", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_destroy);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "destroy", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Passes the request to the Java loadAd; the same virtual or nonvirtual choice as in
		/// IsReady applies.
		/// </summary>
		static IntPtr id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_;
		[Register ("loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V", "GetLoadAd_Lcom_privotix_ads_PrivotixAdRequest_Handler")]
		public unsafe virtual void LoadAd (global::Com.Privotix.Ads.PrivotixAdRequest p0)
		{
			if (id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ == IntPtr.Zero)
				id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_ = JNIEnv.GetMethodID (class_ref, "loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_loadAd_Lcom_privotix_ads_PrivotixAdRequest_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Sets the Java listener directly; the events below also call this method, so a direct
		/// call and the events go through the same Java setter.
		/// </summary>
		static IntPtr id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_;
		[Register ("setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V", "GetSetAdListener_Lcom_privotix_ads_PrivotixAdListener_Handler")]
		public unsafe virtual void SetAdListener (global::Com.Privotix.Ads.IPrivotixAdListener p0)
		{
			if (id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ == IntPtr.Zero)
				id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_ = JNIEnv.GetMethodID (class_ref, "setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAdListener_Lcom_privotix_ads_PrivotixAdListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V"), __args);
			} finally {
			}
		}

		static IntPtr id_stopLoading;
		[Register ("stopLoading", "()V", "GetStopLoadingHandler")]
		public unsafe virtual void StopLoading ()
		{
			if (id_stopLoading == IntPtr.Zero)
				id_stopLoading = JNIEnv.GetMethodID (class_ref, "stopLoading", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_stopLoading);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopLoading", "()V"));
			} finally {
			}
		}
		/// <summary>
		/// Weak reference to the listener object the two events share; this field alone does not
		/// keep that object alive.
		/// </summary>
		WeakReference weak_implementor_SetAdListener;

		/// <summary>
		/// Factory the event helper calls when no live listener object is held yet.
		/// </summary>
		global::Com.Privotix.Ads.IPrivotixAdListenerImplementor __CreateIPrivotixAdListenerImplementor ()
		{
			return new global::Com.Privotix.Ads.IPrivotixAdListenerImplementor (this);
		}

		public event EventHandler<global::Com.Privotix.Ads.PrivotixReceiveAdEventArgs> PrivotixReceiveAd {
			add {
				// Reuses the listener object if the weak reference still holds one; otherwise it
				// creates one, registers it with SetAdListener and stores it, then adds the
				// handler to it.
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						__h => __h.OnPrivotixReceiveAdHandler += value);
			}
			remove {
				// Removes the handler; once the listener object has no handlers left,
				// setAdListener is called with null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnPrivotixReceiveAdHandler -= value);
			}
		}

		/// <summary>
		/// Hooks the failure callback through the same listener object as PrivotixReceiveAd, so
		/// subscribing to either event creates that object only once.
		/// </summary>
		public event EventHandler<global::Com.Privotix.Ads.PrivotixFailedToReceiveAdEventArgs> PrivotixFailedToReceiveAd {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						__CreateIPrivotixAdListenerImplementor,
						SetAdListener,
						__h => __h.OnPrivotixFailedToReceiveAdHandler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Com.Privotix.Ads.IPrivotixAdListener, global::Com.Privotix.Ads.IPrivotixAdListenerImplementor>(
						ref weak_implementor_SetAdListener,
						global::Com.Privotix.Ads.IPrivotixAdListenerImplementor.__IsEmpty,
						__v => SetAdListener (null),
						__h => __h.OnPrivotixFailedToReceiveAdHandler -= value);
			}
		}
	}
}

/*
 * Lets .NET code create a Java PrivotixAdRequest and turn its auto refresh on or off through JNI.
 * The Java class reference and each method ID are looked up on first use and cached in static
 * fields. Calls take a plain virtual path when the object is exactly this type, and a nonvirtual
 * path into the Java code when it is a managed subclass.
 */
using System;
using Android.Runtime;

namespace Com.Privotix.Ads
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdRequest']"
	[global::Android.Runtime.Register ("com/privotix/ads/PrivotixAdRequest", DoNotGenerateAcw=true)]
	public class PrivotixAdRequest : global::Java.Lang.Object
	{
		// Metadata.xml XPath class reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdRequest.PrivotixErrorCode']"
		[global::Android.Runtime.Register ("com/privotix/ads/PrivotixAdRequest$PrivotixErrorCode", DoNotGenerateAcw=true)]
		public sealed class PrivotixErrorCode : global::Java.Lang.Enum
		{
			internal PrivotixErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		}

		internal static IntPtr java_class_handle;
		/// <summary>
		/// FindClass fills java_class_handle on the first read and returns the cached reference
		/// afterwards.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/privotix/ads/PrivotixAdRequest", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixAdRequest); }
		}

		protected PrivotixAdRequest (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdRequest']/constructor[@name='PrivotixAdRequest' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe PrivotixAdRequest () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when a Java peer exists for this object, so no second Java
			// instance is made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs its generated Java subclass instantiated instead, so
				// that Java calls reach its overrides.
				if (GetType () != typeof (PrivotixAdRequest)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and the Java constructor run as two steps, with the handle set
				// between them; TransferLocalRef lets the wrapper take over the local reference.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_setAutoRefresh_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdRequest']/method[@name='setAutoRefresh' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setAutoRefresh", "(Z)V", "GetSetAutoRefresh_ZHandler")]
		public unsafe virtual void SetAutoRefresh (bool p0)
		{
			if (id_setAutoRefresh_Z == IntPtr.Zero)
				id_setAutoRefresh_Z = JNIEnv.GetMethodID (class_ref, "setAutoRefresh", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setAutoRefresh_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAutoRefresh", "(Z)V"), __args);
			} finally {
			}
		}
	}
}

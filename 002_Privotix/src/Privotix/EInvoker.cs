/*
 * Wraps an existing Java instance of the abstract class E so managed code can call it, forwarding
 * P to the Java method p through JNI.
 */
using System;
using Android.Runtime;

namespace Privotix
{
	[global::Android.Runtime.RegisterAttribute ("privotix/E", DoNotGenerateAcw=true)]
	internal class EInvoker : global::Privotix.E
	{

		public EInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		protected override global::System.Type ThresholdType {
			get { return typeof (EInvoker); }
		}

		static IntPtr id_a_Ljava_lang_Object_;

		static IntPtr id_p_;
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/class[@name='E']/method[@name='p' and count(parameter)=0]"
		[Register ("p", "()V", "GetPHandler")]
		protected override unsafe void P ()
		{
			// Looks the method ID up once on first call and caches it in the static field for
			// later calls.
			if (id_p_ == IntPtr.Zero)
				id_p_ = JNIEnv.GetMethodID (class_ref, "p", "()V");
			try {


				// Calls the Java method on this instance's handle.
				JNIEnv.CallVoidMethod  (Handle, id_p_);
			} finally {
			}
		}
	}
}

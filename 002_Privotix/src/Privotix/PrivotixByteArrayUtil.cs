/*
 * Managed peer for the Java class privotix/Z. It is sealed, can only be constructed inside this
 * assembly from an existing Java reference, and exposes no operations of its own.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Privotix.Ads;
using Java.Lang;
using Android.Webkit;
using Org.Apache.Http;
namespace Privotix
{
	// Metadata.xml XPath class reference: path="/api/package[@name='privotix']/class[@name='Z']"
	[global::Android.Runtime.Register ("privotix/Z", DoNotGenerateAcw=true)]
	public sealed class PrivotixByteArrayUtil : global::Java.Lang.Object {
		internal static new IntPtr java_class_handle;
	
		new internal static IntPtr class_ref {
			get {
				// FindClass fills java_class_handle on first use and returns that cached reference
				// afterwards.
				return JNIEnv.FindClass ("privotix/Z", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixByteArrayUtil); }
		}
		
		internal PrivotixByteArrayUtil (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		static IntPtr id_a_arrayBZ;
	}
}

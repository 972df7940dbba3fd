using System;

using Android.Runtime;

namespace Privotix
{
	/// <java-name>
	/// privotix/A
	/// </java-name>
	[global::Android.Runtime.Register ("privotix/A", DoNotGenerateAcw=true)]
	public class AdException : global::Java.Lang.Exception {

		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// The binding uses the Java name "privotix/A", not the C# name AdException.
				// Renaming the C# class leaves the lookup unchanged.
				return JNIEnv.FindClass ("privotix/A", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (AdException); }
		}

		protected AdException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Ljava_lang_String_;
	}
}

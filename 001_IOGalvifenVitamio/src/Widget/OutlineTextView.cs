/*
 * Binds a Java TextView subclass so a managed SetText(string) call reaches the Java setText, and
 * Java calls to setText reach managed overrides. The class handle and method ID are looked up once
 * and cached in static fields. Calls from Java enter through n_SetText_Ljava_lang_String_, whose
 * delegate GetSetText_Ljava_lang_String_Handler creates, as named in the Register attribute.
 */
using System;
using Android.Runtime;
using Android.Util;
using Android.Graphics;
using Android.Views;
using Android.Widget;

namespace IO.Galvifen.Vitamio.Widget
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.widget']/class[@name='OutlineTextView']"
	[Register ("io/galvifen/vitamio/widget/OutlineTextView", DoNotGenerateAcw=true)]
	public partial class OutlineTextView : Android.Widget.TextView {
		/// <summary>
		/// Filled by JNIEnv.FindClass the first time class_ref is read, then reused.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_;
		static IntPtr id_setText_Ljava_lang_String_;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/widget/OutlineTextView", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override System.Type ThresholdType {
			get { return typeof (OutlineTextView); }
		}

		protected OutlineTextView (IntPtr javaReference, JniHandleOwnership transfer)
			: base (javaReference, transfer)
		{
		}
		
		static Delegate cb_setText_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetText_Ljava_lang_String_Handler ()
		{
			// The delegate is created only once and then returned from the static field on later
			// calls.
			if (cb_setText_Ljava_lang_String_ == null)
				cb_setText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetText_Ljava_lang_String_);
			return cb_setText_Ljava_lang_String_;
		}
#pragma warning restore 0169
		
		/// <summary>
		/// Wraps the Java object without taking ownership, converts the Java string, and dispatches
		/// virtually so a managed override runs.
		/// </summary>
		static void n_SetText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.OutlineTextView __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.OutlineTextView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetText (p0);
		}

		[Register ("setText", "(Ljava/lang/String;)V", "GetSetText_Ljava_lang_String_Handler")]
		public unsafe virtual void SetText (string p0)
		{
			// The method ID is looked up on first use and cached in the static field.
			if (id_setText_Ljava_lang_String_ == IntPtr.Zero)
				id_setText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setText", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// For a managed subclass, a nonvirtual call reaches the Java implementation
				// directly, because a virtual call would route back into the managed override and
				// recurse.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setText_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setText", "(Ljava/lang/String;)V"), __args);
			} finally {
				// Runs even if the Java call throws, so the local string reference is always
				// released.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
		
	}
}

/*
 * Binds a group of Java video-control views (an image button, a text button, two image-button
 * subclasses and a video view) so managed code can read and write their Java fields and call or
 * override their methods. Each property looks up its JNI field ID once and then reads or writes
 * that field on the current object's handle. Object fields convert between JNI references and
 * managed wrappers. Methods share one pattern: a static n_ callback, reached through a cached
 * delegate, lets Java call a managed override. The managed method, in turn, calls into Java either
 * virtually or nonvirtually depending on the runtime type.
 */
using System;

using Android.Runtime;

namespace Com.Dorlator.Video
{
	/// <java-name>
	/// com/dorlator/video/ActionButton
	/// </java-name>
	[global::Android.Runtime.Register ("com/dorlator/video/ActionButton", DoNotGenerateAcw=true)]
	public partial class ActionButton : global::Android.Widget.ImageView {
		/// <summary>
		/// Caches the ID of Java field "c", looked up the first time the getter or the setter runs.
		/// </summary>
		static IntPtr payload_jfieldId;

		[global::Android.Runtime.Register ("c")]
		protected global::Privotix.AdObject Payload {
			get {
				if (payload_jfieldId == IntPtr.Zero)
					payload_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "Lvpadn/aB;");
				// GetObjectField returns a local reference; TransferLocalRef lets the returned
				// wrapper take it over and release it.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, payload_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Privotix.AdObject>(__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (payload_jfieldId == IntPtr.Zero)
					payload_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "Lvpadn/aB;");
				// A temporary local reference is made only to pass the value to SetField. The
				// finally block deletes it even if SetField throws, so local references do not
				// pile up.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value); try {
					JNIEnv.SetField (Handle, payload_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// This class keeps its own cached class reference, separate from the base view class's.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dorlator/video/ActionButton", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ActionButton); }
		}

		/// <summary>
		/// Used when the runtime wraps an existing Java ActionButton; transfer sets who owns the
		/// reference.
		/// </summary>
		protected ActionButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

#pragma warning disable 0169
		static Delegate cb_trigger;
#pragma warning restore 0169
		/// <summary>
		/// The Register attribute on Trigger names this method, which Java-side registration calls
		/// to get the delegate for native method "a".
		/// </summary>
		static Delegate GetAHandler ()
		{
			if (cb_trigger == null)
				cb_trigger = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Trigger);
			return cb_trigger;
		}

		static void n_Trigger (IntPtr jnienv, IntPtr native__this)
		{
			// Java calls this for "a"; it finds the managed peer of the calling object and runs
			// Trigger, which may be a managed override.
			global::Com.Dorlator.Video.ActionButton __this = global::Java.Lang.Object.GetObject<global::Com.Dorlator.Video.ActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Trigger ();
		}

		[Register ("a", "()V", "GetAHandler")]
		public virtual void Trigger ()
		{
			// The ID of method "a" is looked up on first use and cached in id_trigger for later
			// calls.
			if (id_trigger == IntPtr.Zero)
				id_trigger = JNIEnv.GetMethodID (class_ref, "a", "()V");
			try {
				// An exact ActionButton gets a virtual call. A managed subclass calls the Java
				// implementation nonvirtually, so a base.Trigger() call from its override does not
				// loop back into the override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trigger);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()V"));
			} finally {
			}
		}

		static IntPtr id_trigger;

#pragma warning disable 0169
		static Delegate cb_setButtonIcon_Landroid_graphics_drawable_Drawable_;
#pragma warning restore 0169
		static Delegate GetSetButtonIcon_Landroid_graphics_drawable_Drawable_Handler ()
		{
			if (cb_setButtonIcon_Landroid_graphics_drawable_Drawable_ == null)
				cb_setButtonIcon_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetButtonIcon_Landroid_graphics_drawable_Drawable_);
			return cb_setButtonIcon_Landroid_graphics_drawable_Drawable_;
		}

		static void n_SetButtonIcon_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorlator.Video.ActionButton __this = global::Java.Lang.Object.GetObject<global::Com.Dorlator.Video.ActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The drawable reference is borrowed from the JNI call, so the wrapper does not take
			// ownership of it.
			global::Android.Graphics.Drawables.Drawable p0 = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetButtonIcon (p0);
		}

		static IntPtr id_setButtonIcon_Landroid_graphics_drawable_Drawable_;

#pragma warning disable 0169
		static Delegate cb_setButtonIcon_Ljava_lang_String_;
#pragma warning restore 0169
		static Delegate GetSetButtonIcon_Ljava_lang_String_Handler ()
		{
			if (cb_setButtonIcon_Ljava_lang_String_ == null)
				cb_setButtonIcon_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetButtonIcon_Ljava_lang_String_);
			return cb_setButtonIcon_Ljava_lang_String_;
		}

		static void n_SetButtonIcon_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Dorlator.Video.ActionButton __this = global::Java.Lang.Object.GetObject<global::Com.Dorlator.Video.ActionButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Java string is copied into a managed string; DoNotTransfer leaves the caller's
			// reference untouched.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetButtonIcon (p0);
		}

		static IntPtr id_setButtonIcon_Ljava_lang_String_;
	}

	[global::Android.Runtime.Register ("com/dorlator/video/ChangeSoundActionButton", DoNotGenerateAcw=true)]
	public class ChangeSoundActionButton : global::Com.Dorlator.Video.ActionButton {

		/// <summary>
		/// Adds no members; it only maps its Java class to a managed type that inherits
		/// ActionButton's fields and methods.
		/// </summary>
		protected ChangeSoundActionButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}

	[global::Android.Runtime.Register ("com/dorlator/video/FuncButton", DoNotGenerateAcw=true)]
	public class FuncButton : global::Android.Widget.TextView {
		/// <summary>
		/// Caches the ID of the int field "b", shared by the getter and the setter.
		/// </summary>
		static IntPtr state_jfieldId;

		[global::Android.Runtime.Register ("b")]
		protected int State {
			get {
				if (state_jfieldId == IntPtr.Zero)
					state_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "I");
				// Primitive fields are read and written by value, so no references need to be
				// released, unlike the object field below.
				return JNIEnv.GetIntField (Handle, state_jfieldId);
			} 
			set {
				if (state_jfieldId == IntPtr.Zero)
					state_jfieldId = JNIEnv.GetFieldID (class_ref, "b", "I");
				try {
					JNIEnv.SetField (Handle, state_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr scale_jfieldId;

		[global::Android.Runtime.Register ("c")]
		protected float Scale {
			get {
				if (scale_jfieldId == IntPtr.Zero)
					scale_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "F");
				// The float field "c" is read directly; its ID lookup uses descriptor "F", which
				// must match the Java field's type.
				return JNIEnv.GetFloatField (Handle, scale_jfieldId);
			} 
			set {
				if (scale_jfieldId == IntPtr.Zero)
					scale_jfieldId = JNIEnv.GetFieldID (class_ref, "c", "F");
				try {
					JNIEnv.SetField (Handle, scale_jfieldId, value);
				} finally {
				}
			}
		}

		static IntPtr target_jfieldId;

		[global::Android.Runtime.Register ("e")]
		protected global::Privotix.AdObject Target {
			get {
				if (target_jfieldId == IntPtr.Zero)
					target_jfieldId = JNIEnv.GetFieldID (class_ref, "e", "Lvpadn/aB;");
				// Reads field "e" the same way as ActionButton's Payload: the local reference is
				// handed to the wrapper with TransferLocalRef.
				IntPtr __ret = JNIEnv.GetObjectField (Handle, target_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Privotix.AdObject>(__ret, JniHandleOwnership.TransferLocalRef);
			} 
			set {
				if (target_jfieldId == IntPtr.Zero)
					target_jfieldId = JNIEnv.GetFieldID (class_ref, "e", "Lvpadn/aB;");
				// The temporary local reference is deleted in finally after the store, whether or
				// not SetField succeeds.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value); try {
					JNIEnv.SetField (Handle, target_jfieldId, native_value);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
		/// <summary>
		/// FuncButton derives from TextView, not ActionButton, so it needs its own class reference
		/// and its own method and field IDs.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dorlator/video/FuncButton", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (FuncButton); }
		}

		protected FuncButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

#pragma warning disable 0169
		static Delegate cb_trigger;
#pragma warning restore 0169
		static Delegate GetAHandler ()
		{
			if (cb_trigger == null)
				cb_trigger = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Trigger);
			return cb_trigger;
		}

		static void n_Trigger (IntPtr jnienv, IntPtr native__this)
		{
			// Java's "a" on a FuncButton arrives here and is routed to the managed Trigger of that
			// object's peer.
			global::Com.Dorlator.Video.FuncButton __this = global::Java.Lang.Object.GetObject<global::Com.Dorlator.Video.FuncButton> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Trigger ();
		}

		[Register ("a", "()V", "GetAHandler")]
		public virtual void Trigger ()
		{
			if (id_trigger == IntPtr.Zero)
				id_trigger = JNIEnv.GetMethodID (class_ref, "a", "()V");
			try {
				// Same dispatch rule as ActionButton.Trigger: virtual for the exact type,
				// nonvirtual for managed subclasses to avoid recursion.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_trigger);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "a", "()V"));
			} finally {
			}
		}

		static IntPtr id_trigger;
	}

	[global::Android.Runtime.Register ("com/dorlator/video/PlayPauseVideoActionButton", DoNotGenerateAcw=true)]
	public class PlayPauseVideoActionButton : global::Com.Dorlator.Video.ActionButton {

		/// <summary>
		/// Like ChangeSoundActionButton, this maps another Java subclass onto ActionButton without
		/// adding members.
		/// </summary>
		protected PlayPauseVideoActionButton (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

	}

	[global::Android.Runtime.Register ("com/dorlator/video/DorlatorVideoView", DoNotGenerateAcw=true)]
	public class DorlatorVideoView : global::Android.Widget.VideoView {

		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				// The class reference is looked up once by its Java name and cached in
				// java_class_handle.
				return JNIEnv.FindClass ("com/dorlator/video/DorlatorVideoView", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (DorlatorVideoView); }
		}

		protected DorlatorVideoView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_content_Context_;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
	}
}

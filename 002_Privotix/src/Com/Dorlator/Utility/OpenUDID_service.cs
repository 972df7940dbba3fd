/*
 * Binds a Java Android service class so managed code can create it and call or override its
 * onBind. The constructor creates the Java peer, either from this class's own constructor or, for
 * a managed subclass, from that subclass's Java type. OnBind calls into Java, and the static n_
 * callback with its cached delegate lets Java route onBind back to a managed override. JNI class
 * and method IDs are looked up once and then shared by every instance through static fields.
 */
using System;

using Android.Runtime;

namespace Com.Dorlator.Utility
{
	/// <java-name>
	/// com/dorlator/utility/OpenUDID_service
	/// </java-name>
	[global::Android.Runtime.Register ("com/dorlator/utility/OpenUDID_service", DoNotGenerateAcw=true)]
	public partial class OpenUDID_service : global::Android.App.Service {	

		/// <summary>
		/// Holds the cached JNI class reference; FindClass fills it on first use and returns the
		/// stored value after that.
		/// </summary>
		internal new static IntPtr java_class_handle;
		internal new static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/dorlator/utility/OpenUDID_service", ref java_class_handle);
			}
		}

		/// <summary>
		/// OnBind compares the runtime type with ThresholdType and uses ThresholdClass for its
		/// nonvirtual call, so both must name this exact class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (OpenUDID_service); }
		}

		/// <summary>
		/// Used when the runtime wraps a Java object that already exists; transfer says whether
		/// this wrapper takes over the given reference.
		/// </summary>
		protected OpenUDID_service (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor;
		[Register (".ctor", "()V", "")]
		public OpenUDID_service ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means the Java object already exists, so returning here keeps a
			// second Java instance from being made.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs an instance of its own Java type, so the instance is
				// created from GetType() rather than from this class's constructor ID.
				if (GetType () != typeof (OpenUDID_service)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				// The constructor ID is looked up on the first construction and reused by every
				// later one.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor), 
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

#pragma warning disable 0169
		static Delegate cb_onBind_Landroid_content_Intent_;
#pragma warning restore 0169
		static Delegate GetOnBind_Landroid_content_Intent_Handler ()
		{
			// The delegate is created once and kept in a static field, so every call from Java
			// uses the same delegate and it stays reachable.
			if (cb_onBind_Landroid_content_Intent_ == null)
				cb_onBind_Landroid_content_Intent_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnBind_Landroid_content_Intent_);
			return cb_onBind_Landroid_content_Intent_;
		}

		static IntPtr n_OnBind_Landroid_content_Intent_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Both references belong to the caller's JNI frame, so DoNotTransfer wraps them
			// without taking ownership.
			OpenUDID_service __this = global::Java.Lang.Object.GetObject<global::Com.Dorlator.Utility.OpenUDID_service> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Intent p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Intent> (native_p0, JniHandleOwnership.DoNotTransfer);
			// The binder is handed back to Java as a new local reference, which becomes the Java
			// method's return value.
			return JNIEnv.ToLocalJniHandle (__this.OnBind (p0));
		}
		static IntPtr id_onBind_Landroid_content_Intent_;
		[Register ("onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;", "GetOnBind_Landroid_content_Intent_Handler")]
		public override unsafe global::Android.OS.IBinder OnBind (global::Android.Content.Intent p0)
		{
			if (id_onBind_Landroid_content_Intent_ == IntPtr.Zero)
				id_onBind_Landroid_content_Intent_ = JNIEnv.GetMethodID (class_ref, "onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;");
			global::Android.OS.IBinder __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// An object of exactly this type gets a virtual call. For a managed subclass, a
				// nonvirtual call reaches the Java implementation directly, so a base call made
				// from an override does not dispatch back into that override and recurse.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallObjectMethod (Handle, id_onBind_Landroid_content_Intent_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.OS.IBinder> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "onBind", "(Landroid/content/Intent;)Landroid/os/IBinder;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			return __ret;
		}
	}
}

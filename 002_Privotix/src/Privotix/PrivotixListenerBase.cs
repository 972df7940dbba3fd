/*
 * Binds the Java class privotix/X to a managed peer in both directions. Outbound, CreateInstance
 * calls the static factory a(), and Reset, Pause and Stop call Java methods b, c and d on the
 * wrapped handle, each caching its JNI method ID in a static field on first use. Inbound, each
 * Get…Handler builds its delegate over an n_ method only once. When Java invokes the matching
 * method, that n_ method finds the managed peer for the incoming handle, converts the arguments
 * and calls the managed method. Java's b, c and d land in the virtual Reset, Pause and Stop. The a
 * and b overloads taking a string, a string plus flag, or an HTTP response land in A and B.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Privotix.Ads;
using Org.Apache.Http;
using Java.Lang;
using Android.Webkit;
namespace Privotix
{
	// Metadata.xml XPath class reference: path="/api/package[@name='privotix']/class[@name='X']"
	[global::Android.Runtime.Register ("privotix/X", DoNotGenerateAcw=true)]
	public partial class PrivotixListenerBase : global::Java.Lang.Object {
		/// <summary>
		/// JNI class reference for privotix/X, filled by the first class_ref read and reused
		/// afterwards. The new modifier hides the base member of the same name.
		/// </summary>
		internal static new IntPtr java_class_handle;
	
		new internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("privotix/X", ref java_class_handle);
			}
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType mark the Java class and managed type that own this
		/// binding's methods. Reset, Pause and Stop compare GetType() against ThresholdType to
		/// choose how they dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixListenerBase); }
		}
		
		/// <summary>
		/// Wraps an existing Java reference, and transfer says whether this wrapper takes over that
		/// reference. The constructor is protected, so only subclasses can call it directly.
		/// </summary>
		protected PrivotixListenerBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		
		static IntPtr id_a;
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/class[@name='X']/method[@name='a' and count(parameter)=0]"
		[global::Android.Runtime.Register ("a", "()Lvpadn/X;", "")]
		public static global::Privotix.PrivotixListenerBase CreateInstance ()
		{
			// The method ID is looked up on the first call only. A jmethodID stays valid while its
			// class is loaded, so later calls reuse it.
			if (id_a == IntPtr.Zero)
				id_a = JNIEnv.GetStaticMethodID (class_ref, "a", "()Lvpadn/X;");
			try {
				// The factory returns a local reference. TransferLocalRef hands that reference to
				// GetObject, which returns the managed peer for it and takes over releasing the
				// reference.
				return global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (JNIEnv.CallStaticObjectMethod  (class_ref, id_a), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
		
		/// <summary>
		/// Delegate and method ID for Java's a(String) callback. The delegate is built once and
		/// kept in a static field, so every registration gets the same instance and it stays
		/// reachable while native code can call it.
		/// </summary>
		static Delegate cb_a_Ljava_lang_String_;
		static IntPtr id_a_Ljava_lang_String_;
		
		static Delegate GetA_Ljava_lang_String_Handler ()
		{
			if (cb_a_Ljava_lang_String_ == null)
				cb_a_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_A_Ljava_lang_String_);
			return cb_a_Ljava_lang_String_;
		}
		
		static void n_A_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// The incoming references belong to the calling JNI frame, so DoNotTransfer keeps the
			// managed wrappers from releasing them. GetObject maps the this-handle to its existing
			// managed peer, which lets a subclass override receive the call.
			global::Privotix.PrivotixListenerBase __this = global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0);
		}
		
		static Delegate cb_a_Ljava_lang_String_Z;
		static IntPtr id_a_Ljava_lang_String_Z;
		
		static Delegate GetA_Ljava_lang_String_ZHandler ()
		{
			if (cb_a_Ljava_lang_String_Z == null)
				cb_a_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_A_Ljava_lang_String_Z);
			return cb_a_Ljava_lang_String_Z;
		}
		
		/// <summary>
		/// The Java boolean arrives already marshalled as bool, so only the string needs
		/// converting.
		/// </summary>
		static void n_A_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Privotix.PrivotixListenerBase __this = global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0, p1);
		}
		
		static Delegate cb_a_Lorg_apache_http_HttpResponse_Z;
		static IntPtr id_a_Lorg_apache_http_HttpResponse_Z;
		
		static Delegate GetA_Lorg_apache_http_HttpResponse_ZHandler ()
		{
			if (cb_a_Lorg_apache_http_HttpResponse_Z == null)
				cb_a_Lorg_apache_http_HttpResponse_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_A_Lorg_apache_http_HttpResponse_Z);
			return cb_a_Lorg_apache_http_HttpResponse_Z;
		}
		
		static void n_A_Lorg_apache_http_HttpResponse_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Privotix.PrivotixListenerBase __this = global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The response is wrapped as the IHttpResponse interface through GetObject, not copied
			// into a managed value, so the callee works on the live Java object.
			global::Org.Apache.Http.IHttpResponse p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.A (p0, p1);
		}
		
		static Delegate cb_b;
		static IntPtr id_b;
		
		static Delegate GetBHandler ()
		{
			if (cb_b == null)
				cb_b = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_B);
			return cb_b;
		}
		
		/// <summary>
		/// Entry point for Java's b(). It forwards to the virtual Reset, so a subclass override
		/// sees calls made from the Java side.
		/// </summary>
		static void n_B (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.PrivotixListenerBase __this = global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Reset ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/class[@name='X']/method[@name='b' and count(parameter)=0]"
		[global::Android.Runtime.Register ("b", "()V", "GetBHandler")]
		public virtual unsafe void Reset ()
		{
			// The cached ID serves only the exact-type branch. The nonvirtual branch looks up the
			// ID on ThresholdClass again on every call.
			if (id_b == IntPtr.Zero)
				id_b = JNIEnv.GetMethodID (class_ref, "b", "()V");
			try {
				// An exact PrivotixListenerBase may dispatch virtually. For a managed subclass
				// overriding Reset, Java's virtual b() routes back into that override, so
				// base.Reset() would recurse; the nonvirtual call reaches this class's own b().
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_b);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "b", "()V"));
			} finally {
			}
		}
		
		static Delegate cb_b_Ljava_lang_String_;
		static IntPtr id_b_Ljava_lang_String_;
		
		static Delegate GetB_Ljava_lang_String_Handler ()
		{
			if (cb_b_Ljava_lang_String_ == null)
				cb_b_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_B_Ljava_lang_String_);
			return cb_b_Ljava_lang_String_;
		}
		
		/// <summary>
		/// Same bridge shape as the a(String) callback, but for Java's b(String), and it forwards
		/// to B.
		/// </summary>
		static void n_B_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Privotix.PrivotixListenerBase __this = global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.B (p0);
		}
		
		static Delegate cb_b_Ljava_lang_String_Z;
		static IntPtr id_b_Ljava_lang_String_Z;
		
		static Delegate GetB_Ljava_lang_String_ZHandler ()
		{
			if (cb_b_Ljava_lang_String_Z == null)
				cb_b_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_B_Ljava_lang_String_Z);
			return cb_b_Ljava_lang_String_Z;
		}
		
		/// <summary>
		/// The string-plus-flag overload of b reaches the two-argument B. The flag needs no
		/// conversion.
		/// </summary>
		static void n_B_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Privotix.PrivotixListenerBase __this = global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.B (p0, p1);
		}
		
		static Delegate cb_b_Lorg_apache_http_HttpResponse_Z;
		static IntPtr id_b_Lorg_apache_http_HttpResponse_Z;
		
		static Delegate GetB_Lorg_apache_http_HttpResponse_ZHandler ()
		{
			if (cb_b_Lorg_apache_http_HttpResponse_Z == null)
				cb_b_Lorg_apache_http_HttpResponse_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_B_Lorg_apache_http_HttpResponse_Z);
			return cb_b_Lorg_apache_http_HttpResponse_Z;
		}
		
		/// <summary>
		/// Java's b with an HTTP response and a flag reaches B through the same GetObject wrapping
		/// as the a overload above.
		/// </summary>
		static void n_B_Lorg_apache_http_HttpResponse_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Privotix.PrivotixListenerBase __this = global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Org.Apache.Http.IHttpResponse p0 = global::Java.Lang.Object.GetObject<global::Org.Apache.Http.IHttpResponse> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.B (p0, p1);
		}
		
		static Delegate cb_c;
		static IntPtr id_c;
		
		static Delegate GetCHandler ()
		{
			if (cb_c == null)
				cb_c = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_C);
			return cb_c;
		}
		
		/// <summary>
		/// Java's c() reaches the virtual Pause here.
		/// </summary>
		static void n_C (IntPtr jnienv, IntPtr native__this)
		{
			global::Privotix.PrivotixListenerBase __this = global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/class[@name='X']/method[@name='c' and count(parameter)=0]"
		[global::Android.Runtime.Register ("c", "()V", "GetCHandler")]
		public virtual unsafe void Pause ()
		{
			if (id_c == IntPtr.Zero)
				id_c = JNIEnv.GetMethodID (class_ref, "c", "()V");
			try {
				// Dispatch works as in Reset. For example, a subclass whose Pause override calls
				// base.Pause() takes the else branch and runs privotix/X's own c() exactly once.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_c);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "c", "()V"));
			} finally {
			}
		}
		
		static Delegate cb_d;
		static IntPtr id_d;
		
		static Delegate GetDHandler ()
		{
			if (cb_d == null)
				cb_d = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_D);
			return cb_d;
		}
		
		static void n_D (IntPtr jnienv, IntPtr native__this)
		{
			// Java's d() reaches the virtual Stop here. This is the last of the three no-argument
			// callbacks, after n_B and n_C.
			global::Privotix.PrivotixListenerBase __this = global::Java.Lang.Object.GetObject<global::Privotix.PrivotixListenerBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Stop ();
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/class[@name='X']/method[@name='d' and count(parameter)=0]"
		[global::Android.Runtime.Register ("d", "()V", "GetDHandler")]
		public virtual unsafe void Stop ()
		{
			if (id_d == IntPtr.Zero)
				id_d = JNIEnv.GetMethodID (class_ref, "d", "()V");
			try {
				// Same two branches as Pause. GetType() is checked on every call, because the
				// instance may be a managed subclass.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_d);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "d", "()V"));
			} finally {
			}
		}
	}
}

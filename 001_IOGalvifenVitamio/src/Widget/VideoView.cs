/*
 * Exposes a Java video-view widget to C# through JNI. Each bound property or method looks up a
 * Java method ID once and caches it, packs its arguments into a stack-allocated JValue array, and
 * calls the Java object behind Handle. The reverse path also exists for every member: a static
 * handler getter builds a delegate to an n_ callback, which lets Java call into a managed subclass
 * override by finding the managed peer and invoking the virtual member. Every call uses virtual
 * dispatch when the object is exactly VideoView and nonvirtual dispatch on the Java class
 * otherwise, so an override that calls base reaches the Java code instead of itself. The C# events
 * at the end wrap the listener setters with one implementor per listener kind, held weakly and
 * detached again through the setter with null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Widget
{
	[global::Android.Runtime.Register ("io/galvifen/vitamio/widget/VideoView", DoNotGenerateAcw=true)]
	public partial class VideoView : global::Android.Views.SurfaceView, global::IO.Galvifen.Vitamio.Widget.MediaController.IMediaPlayerControl
	{
		/// <summary>
		/// These constants mirror the Java static fields named in their Register attributes. Only
		/// the integer crosses JNI, never the name, so each value must stay equal to its Java
		/// counterpart.
		/// </summary>
		[global::Android.Runtime.Register ("VIDEO_LAYOUT_FIT_PARENT")]
		public const int VideoLayoutFitParent = 4;

		/// <summary>
		/// Origin is 0, so an int field that was never assigned already equals this layout value.
		/// </summary>
		[global::Android.Runtime.Register ("VIDEO_LAYOUT_ORIGIN")]
		public const int VideoLayoutOrigin = 0;

		[global::Android.Runtime.Register ("VIDEO_LAYOUT_SCALE")]
		public const int VideoLayoutScale = 1;

		[global::Android.Runtime.Register ("VIDEO_LAYOUT_STRETCH")]
		public const int VideoLayoutStretch = 2;

		/// <summary>
		/// The five values run 0 to 4 with no gaps, from Origin to FitParent.
		/// </summary>
		[global::Android.Runtime.Register ("VIDEO_LAYOUT_ZOOM")]
		public const int VideoLayoutZoom = 3;

		/// <summary>
		/// Cached class reference, IntPtr.Zero until class_ref is first read. It is static, so one
		/// lookup serves every instance and every member below.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// The cache is passed by ref, so FindClass looks the class up by its slash-separated JNI
		/// name only while the handle is still zero and returns the stored reference after that.
		/// The name must match the Java package path exactly, or every method-ID lookup below
		/// fails.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/widget/VideoView", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that the nonvirtual branch of every call targets. It is also the class
		/// passed to GetMethodID there.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in every call. For example, for class MyView : VideoView,
		/// GetType() is MyView rather than VideoView, so MyView instances always take the
		/// nonvirtual branch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (VideoView); }
		}

		/// <summary>
		/// Wraps an existing Java object rather than creating one. transfer says whether the new
		/// wrapper takes over javaReference (TransferLocalRef) or leaves it with the caller
		/// (DoNotTransfer).
		/// </summary>
		protected VideoView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_I;
		static IntPtr id_ctor_Landroid_content_Context_Landroid_util_AttributeSet_;
		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// Cached delegate for the Java-to-managed path of getAudioTrack. Being static, it is built
		/// once and also stays reachable for as long as native code may call through it.
		/// </summary>
		static Delegate cb_getAudioTrack;
#pragma warning disable 0169
		/// <summary>
		/// Found by name through the third argument of the Register attribute on the AudioTrack
		/// getter, so renaming this method breaks Java-side overrides. CreateDelegate wraps
		/// n_GetAudioTrack with the runtime's exception handling for native callbacks.
		/// </summary>
		static Delegate GetGetAudioTrackHandler ()
		{
			// Lazy creation without a lock. Two threads that race here each build an equivalent
			// delegate, and the last assignment wins.
			if (cb_getAudioTrack == null)
				cb_getAudioTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAudioTrack);
			return cb_getAudioTrack;
		}

		/// <summary>
		/// Runs when Java calls getAudioTrack on an object whose managed class overrides
		/// AudioTrack. It maps the Java this pointer to its managed peer and reads the virtual
		/// property, so the override's value goes back to Java as a jint.
		/// </summary>
		static int n_GetAudioTrack (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because native__this belongs to the JNI call frame, and the
			// wrapper must not delete it.
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.AudioTrack;
		}
#pragma warning restore 0169

		/// <summary>
		/// The setter has its own cached delegate, separate from the getter's, because Java sees
		/// getAudioTrack and setAudioTrack as two methods with two handlers.
		/// </summary>
		static Delegate cb_setAudioTrack_I;
#pragma warning disable 0169
		static Delegate GetSetAudioTrack_IHandler ()
		{
			if (cb_setAudioTrack_I == null)
				cb_setAudioTrack_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetAudioTrack_I);
			return cb_setAudioTrack_I;
		}

		/// <summary>
		/// Receives the int that Java passed and assigns it through the virtual AudioTrack setter,
		/// so a managed override of the setter runs instead of the Java one.
		/// </summary>
		static void n_SetAudioTrack_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AudioTrack = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs start as IntPtr.Zero and are filled on first use. A JNI method ID stays valid
		/// while its class is loaded, so one static cache per method is enough.
		/// </summary>
		static IntPtr id_getAudioTrack;
		static IntPtr id_setAudioTrack_I;
		public unsafe virtual int AudioTrack {
			[global::Android.Runtime.Register ("getAudioTrack", "()I", "GetGetAudioTrackHandler")]
			get {
				// First-use lookup against class_ref. Later calls skip straight to the cached ID.
				if (id_getAudioTrack == IntPtr.Zero)
					id_getAudioTrack = JNIEnv.GetMethodID (class_ref, "getAudioTrack", "()I");
				try {
					// Exact-type check. For VideoView itself the cached ID dispatches virtually.
					// For a managed subclass the call is nonvirtual on the Java VideoView class,
					// because a virtual call would land in the subclass's Java override, which
					// calls back into the managed override and, if that override calls base, loops
					// without end.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getAudioTrack);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAudioTrack", "()I"));
				} finally {
				}
			}
			// The setter carries its own Register attribute, naming setAudioTrack, its (I)V
			// signature and its own handler getter.
			[Register ("setAudioTrack", "(I)V", "GetSetAudioTrack_IHandler")]
			set {
				// The setter keeps its ID separately from the getter's because the two are
				// distinct Java methods.
				if (id_setAudioTrack_I == IntPtr.Zero)
					id_setAudioTrack_I = JNIEnv.GetMethodID (class_ref, "setAudioTrack", "(I)V");
				try {
					// stackalloc keeps the argument on the stack for the length of the call, with
					// no heap allocation or pinning. The array length must equal the number of JNI
					// parameters, which is one here.
					JValue* __args = stackalloc JValue [1];
					// The property's implicit value becomes Java's only parameter, stored as a
					// jint.
					__args [0] = new JValue (value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setAudioTrack_I, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setAudioTrack", "(I)V"), __args);
				} finally {
				}
			}
		}

		static Delegate cb_getBufferPercentage;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the read-only BufferPercentage. There is no matching setter handler.
		/// </summary>
		static Delegate GetGetBufferPercentageHandler ()
		{
			if (cb_getBufferPercentage == null)
				cb_getBufferPercentage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBufferPercentage);
			return cb_getBufferPercentage;
		}

		/// <summary>
		/// Returns whatever a managed override of BufferPercentage computes, as a jint for Java.
		/// </summary>
		static int n_GetBufferPercentage (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BufferPercentage;
		}
#pragma warning restore 0169

		static IntPtr id_getBufferPercentage;
		/// <summary>
		/// Only a getter is bound, so no setter method ID or setter handler exists for this
		/// property.
		/// </summary>
		public unsafe virtual int BufferPercentage {
			[global::Android.Runtime.Register ("getBufferPercentage", "()I", "GetGetBufferPercentageHandler")]
			get {
				// Same lazy ID cache as AudioTrack, keyed by the name getBufferPercentage and the
				// signature ()I.
				if (id_getBufferPercentage == IntPtr.Zero)
					id_getBufferPercentage = JNIEnv.GetMethodID (class_ref, "getBufferPercentage", "()I");
				try {
					// The nonvirtual branch looks its method ID up on ThresholdClass on each call
					// instead of using the cached field, so subclass calls do one extra lookup
					// every time.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getBufferPercentage);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBufferPercentage", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getCurrentPosition;
#pragma warning disable 0169
		static Delegate GetGetCurrentPositionHandler ()
		{
			if (cb_getCurrentPosition == null)
				cb_getCurrentPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentPosition);
			return cb_getCurrentPosition;
		}

		/// <summary>
		/// Returns a long because the JNI signature is ()J, and the delegate type Func&lt;IntPtr,
		/// IntPtr, long&gt; must keep that shape.
		/// </summary>
		static long n_GetCurrentPosition (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.CurrentPosition;
		}
#pragma warning restore 0169

		static IntPtr id_getCurrentPosition;
		/// <summary>
		/// Read through getCurrentPosition as a Java long. CallLongMethod returns it as a 64-bit C#
		/// long, so no narrowing happens anywhere on this path.
		/// </summary>
		public unsafe virtual long CurrentPosition {
			[global::Android.Runtime.Register ("getCurrentPosition", "()J", "GetGetCurrentPositionHandler")]
			get {
				if (id_getCurrentPosition == IntPtr.Zero)
					id_getCurrentPosition = JNIEnv.GetMethodID (class_ref, "getCurrentPosition", "()J");
				try {
					// CallLongMethod is used rather than CallIntMethod, to match the J return code
					// in the signature.
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getCurrentPosition);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentPosition", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_getDuration;
#pragma warning disable 0169
		static Delegate GetGetDurationHandler ()
		{
			if (cb_getDuration == null)
				cb_getDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDuration);
			return cb_getDuration;
		}

		/// <summary>
		/// Gives Java the long from a managed override of Duration.
		/// </summary>
		static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Duration;
		}
#pragma warning restore 0169

		static IntPtr id_getDuration;
		/// <summary>
		/// A long read through ()J, like CurrentPosition. Nothing here converts units between the
		/// two, so they relate only as the Java methods define them.
		/// </summary>
		public unsafe virtual long Duration {
			[global::Android.Runtime.Register ("getDuration", "()J", "GetGetDurationHandler")]
			get {
				if (id_getDuration == IntPtr.Zero)
					id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallLongMethod (Handle, id_getDuration);
					else
						return JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
				} finally {
				}
			}
		}

		static Delegate cb_isBuffering;
#pragma warning disable 0169
		static Delegate GetIsBufferingHandler ()
		{
			if (cb_isBuffering == null)
				cb_isBuffering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBuffering);
			return cb_isBuffering;
		}

		/// <summary>
		/// Java's boolean arrives and leaves as a C# bool. The delegate type Func&lt;IntPtr,
		/// IntPtr, bool&gt; must match the ()Z signature.
		/// </summary>
		static bool n_IsBuffering (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsBuffering;
		}
#pragma warning restore 0169

		static IntPtr id_isBuffering;
		/// <summary>
		/// Fetched fresh through CallBooleanMethod on every read, with no managed caching, so two
		/// reads in a row can differ.
		/// </summary>
		public unsafe virtual bool IsBuffering {
			[global::Android.Runtime.Register ("isBuffering", "()Z", "GetIsBufferingHandler")]
			get {
				if (id_isBuffering == IntPtr.Zero)
					id_isBuffering = JNIEnv.GetMethodID (class_ref, "isBuffering", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isBuffering);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBuffering", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_isInPlaybackState;
#pragma warning disable 0169
		static Delegate GetIsInPlaybackStateHandler ()
		{
			if (cb_isInPlaybackState == null)
				cb_isInPlaybackState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsInPlaybackState);
			return cb_isInPlaybackState;
		}

		/// <summary>
		/// Makes a managed override of the protected IsInPlaybackState visible to Java callers of
		/// isInPlaybackState.
		/// </summary>
		static bool n_IsInPlaybackState (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsInPlaybackState;
		}
#pragma warning restore 0169

		static IntPtr id_isInPlaybackState;
		/// <summary>
		/// Protected, so only VideoView and its subclasses can query it. It is still virtual and
		/// registered, so a subclass override is what Java sees on that object.
		/// </summary>
		protected unsafe virtual bool IsInPlaybackState {
			[global::Android.Runtime.Register ("isInPlaybackState", "()Z", "GetIsInPlaybackStateHandler")]
			get {
				if (id_isInPlaybackState == IntPtr.Zero)
					id_isInPlaybackState = JNIEnv.GetMethodID (class_ref, "isInPlaybackState", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isInPlaybackState);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isInPlaybackState", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_isPlaying;
#pragma warning disable 0169
		static Delegate GetIsPlayingHandler ()
		{
			if (cb_isPlaying == null)
				cb_isPlaying = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPlaying);
			return cb_isPlaying;
		}

		/// <summary>
		/// Bridges isPlaying from Java to a managed override of IsPlaying.
		/// </summary>
		static bool n_IsPlaying (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsPlaying;
		}
#pragma warning restore 0169

		static IntPtr id_isPlaying;
		/// <summary>
		/// Each read is a JNI round trip, so a caller polling it in a loop pays that cost on every
		/// iteration.
		/// </summary>
		public unsafe virtual bool IsPlaying {
			[global::Android.Runtime.Register ("isPlaying", "()Z", "GetIsPlayingHandler")]
			get {
				if (id_isPlaying == IntPtr.Zero)
					id_isPlaying = JNIEnv.GetMethodID (class_ref, "isPlaying", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isPlaying);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPlaying", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_isValid;
#pragma warning disable 0169
		static Delegate GetIsValidHandler ()
		{
			if (cb_isValid == null)
				cb_isValid = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsValid);
			return cb_isValid;
		}

		/// <summary>
		/// Returns the bool from a managed override of IsValid to Java.
		/// </summary>
		static bool n_IsValid (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsValid;
		}
#pragma warning restore 0169

		static IntPtr id_isValid;
		/// <summary>
		/// Read through isValid with the same exact-type dispatch as the other boolean properties.
		/// </summary>
		public unsafe virtual bool IsValid {
			[global::Android.Runtime.Register ("isValid", "()Z", "GetIsValidHandler")]
			get {
				if (id_isValid == IntPtr.Zero)
					id_isValid = JNIEnv.GetMethodID (class_ref, "isValid", "()Z");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod (Handle, id_isValid);
					else
						return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isValid", "()Z"));
				} finally {
				}
			}
		}

		static Delegate cb_getMetaEncoding;
#pragma warning disable 0169
		static Delegate GetGetMetaEncodingHandler ()
		{
			if (cb_getMetaEncoding == null)
				cb_getMetaEncoding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMetaEncoding);
			return cb_getMetaEncoding;
		}

		/// <summary>
		/// Converts the managed string into a new Java string local reference and returns it. The
		/// JNI frame owns that reference afterwards, so it is not deleted here.
		/// </summary>
		static IntPtr n_GetMetaEncoding (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MetaEncoding);
		}
#pragma warning restore 0169

		static Delegate cb_setMetaEncoding_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetMetaEncoding_Ljava_lang_String_Handler ()
		{
			if (cb_setMetaEncoding_Ljava_lang_String_ == null)
				cb_setMetaEncoding_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMetaEncoding_Ljava_lang_String_);
			return cb_setMetaEncoding_Ljava_lang_String_;
		}

		/// <summary>
		/// GetString with DoNotTransfer copies the Java characters into a managed string and leaves
		/// the incoming reference for JNI to release when the callback returns.
		/// </summary>
		static void n_SetMetaEncoding_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.MetaEncoding = p0;
		}
#pragma warning restore 0169

		static IntPtr id_getMetaEncoding;
		static IntPtr id_setMetaEncoding_Ljava_lang_String_;
		/// <summary>
		/// A string property. The getter converts the returned jstring and the setter builds one,
		/// so each access allocates a new managed or Java string.
		/// </summary>
		public unsafe virtual string MetaEncoding {
			[global::Android.Runtime.Register ("getMetaEncoding", "()Ljava/lang/String;", "GetGetMetaEncodingHandler")]
			get {
				if (id_getMetaEncoding == IntPtr.Zero)
					id_getMetaEncoding = JNIEnv.GetMethodID (class_ref, "getMetaEncoding", "()Ljava/lang/String;");
				try {
					// TransferLocalRef hands the returned local reference to GetString, which
					// releases it after copying the characters, so the getter needs no
					// DeleteLocalRef.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getMetaEncoding), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMetaEncoding", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Registers the setter under setMetaEncoding with a (Ljava/lang/String;)V signature,
			// separate from the getter.
			[Register ("setMetaEncoding", "(Ljava/lang/String;)V", "GetSetMetaEncoding_Ljava_lang_String_Handler")]
			set {
				if (id_setMetaEncoding_Ljava_lang_String_ == IntPtr.Zero)
					id_setMetaEncoding_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMetaEncoding", "(Ljava/lang/String;)V");
				// The Java string is created before the try, so the finally below deletes exactly
				// the reference that was made for this call.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JValue* __args = stackalloc JValue [1];
					// The argument slot holds the jstring handle, not the managed string.
					__args [0] = new JValue (native_value);
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod (Handle, id_setMetaEncoding_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMetaEncoding", "(Ljava/lang/String;)V"), __args);
				} finally {
					// Frees the local reference even when the Java call throws. Without this, each
					// set would leave one local reference behind, and JNI's local reference table
					// has a fixed size.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		static Delegate cb_getTimedTextLocation;
#pragma warning disable 0169
		static Delegate GetGetTimedTextLocationHandler ()
		{
			if (cb_getTimedTextLocation == null)
				cb_getTimedTextLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimedTextLocation);
			return cb_getTimedTextLocation;
		}

		/// <summary>
		/// Returns a managed override's int to Java for getTimedTextLocation.
		/// </summary>
		static int n_GetTimedTextLocation (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimedTextLocation;
		}
#pragma warning restore 0169

		static IntPtr id_getTimedTextLocation;
		/// <summary>
		/// Read-only int. Only getTimedTextLocation is bound.
		/// </summary>
		public unsafe virtual int TimedTextLocation {
			[global::Android.Runtime.Register ("getTimedTextLocation", "()I", "GetGetTimedTextLocationHandler")]
			get {
				if (id_getTimedTextLocation == IntPtr.Zero)
					id_getTimedTextLocation = JNIEnv.GetMethodID (class_ref, "getTimedTextLocation", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getTimedTextLocation);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimedTextLocation", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getTimedTextPath;
#pragma warning disable 0169
		static Delegate GetGetTimedTextPathHandler ()
		{
			if (cb_getTimedTextPath == null)
				cb_getTimedTextPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimedTextPath);
			return cb_getTimedTextPath;
		}

		/// <summary>
		/// Same ownership rule as n_GetMetaEncoding: the new local string reference goes back to
		/// Java and is not deleted here.
		/// </summary>
		static IntPtr n_GetTimedTextPath (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.TimedTextPath);
		}
#pragma warning restore 0169

		static IntPtr id_getTimedTextPath;
		/// <summary>
		/// Read-only string. Only getTimedTextPath is bound, so no TimedTextPath setter exists in
		/// this class.
		/// </summary>
		public unsafe virtual string TimedTextPath {
			[global::Android.Runtime.Register ("getTimedTextPath", "()Ljava/lang/String;", "GetGetTimedTextPathHandler")]
			get {
				if (id_getTimedTextPath == IntPtr.Zero)
					id_getTimedTextPath = JNIEnv.GetMethodID (class_ref, "getTimedTextPath", "()Ljava/lang/String;");
				try {
					// As with MetaEncoding, TransferLocalRef lets GetString release the returned
					// reference once the text is copied.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getTimedTextPath), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimedTextPath", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static Delegate cb_getTimedTextTrack;
#pragma warning disable 0169
		static Delegate GetGetTimedTextTrackHandler ()
		{
			if (cb_getTimedTextTrack == null)
				cb_getTimedTextTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimedTextTrack);
			return cb_getTimedTextTrack;
		}

		/// <summary>
		/// Hands Java the int from a managed override of TimedTextTrack.
		/// </summary>
		static int n_GetTimedTextTrack (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.TimedTextTrack;
		}
#pragma warning restore 0169

		static IntPtr id_getTimedTextTrack;
		/// <summary>
		/// Read-only int from getTimedTextTrack, not cached on the managed side.
		/// </summary>
		public unsafe virtual int TimedTextTrack {
			[global::Android.Runtime.Register ("getTimedTextTrack", "()I", "GetGetTimedTextTrackHandler")]
			get {
				if (id_getTimedTextTrack == IntPtr.Zero)
					id_getTimedTextTrack = JNIEnv.GetMethodID (class_ref, "getTimedTextTrack", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getTimedTextTrack);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimedTextTrack", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getVideoAspectRatio;
#pragma warning disable 0169
		static Delegate GetGetVideoAspectRatioHandler ()
		{
			if (cb_getVideoAspectRatio == null)
				cb_getVideoAspectRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetVideoAspectRatio);
			return cb_getVideoAspectRatio;
		}

		/// <summary>
		/// Returns a float to match ()F. Func&lt;IntPtr, IntPtr, float&gt; is the delegate shape
		/// this handler registers.
		/// </summary>
		static float n_GetVideoAspectRatio (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoAspectRatio;
		}
#pragma warning restore 0169

		static IntPtr id_getVideoAspectRatio;
		/// <summary>
		/// Read fresh as a Java float through CallFloatMethod. It is not computed from VideoWidth
		/// and VideoHeight on the managed side.
		/// </summary>
		public unsafe virtual float VideoAspectRatio {
			[global::Android.Runtime.Register ("getVideoAspectRatio", "()F", "GetGetVideoAspectRatioHandler")]
			get {
				if (id_getVideoAspectRatio == IntPtr.Zero)
					id_getVideoAspectRatio = JNIEnv.GetMethodID (class_ref, "getVideoAspectRatio", "()F");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallFloatMethod (Handle, id_getVideoAspectRatio);
					else
						return JNIEnv.CallNonvirtualFloatMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoAspectRatio", "()F"));
				} finally {
				}
			}
		}

		static Delegate cb_getVideoHeight;
#pragma warning disable 0169
		static Delegate GetGetVideoHeightHandler ()
		{
			if (cb_getVideoHeight == null)
				cb_getVideoHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVideoHeight);
			return cb_getVideoHeight;
		}

		/// <summary>
		/// Passes a managed override's VideoHeight to Java.
		/// </summary>
		static int n_GetVideoHeight (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoHeight;
		}
#pragma warning restore 0169

		static IntPtr id_getVideoHeight;
		/// <summary>
		/// Read-only int from getVideoHeight. VideoWidth is its counterpart, and neither value is
		/// cached.
		/// </summary>
		public unsafe virtual int VideoHeight {
			[global::Android.Runtime.Register ("getVideoHeight", "()I", "GetGetVideoHeightHandler")]
			get {
				if (id_getVideoHeight == IntPtr.Zero)
					id_getVideoHeight = JNIEnv.GetMethodID (class_ref, "getVideoHeight", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getVideoHeight);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoHeight", "()I"));
				} finally {
				}
			}
		}

		static Delegate cb_getVideoWidth;
#pragma warning disable 0169
		static Delegate GetGetVideoWidthHandler ()
		{
			if (cb_getVideoWidth == null)
				cb_getVideoWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVideoWidth);
			return cb_getVideoWidth;
		}

		static int n_GetVideoWidth (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.VideoWidth;
		}
#pragma warning restore 0169

		static IntPtr id_getVideoWidth;
		/// <summary>
		/// Read-only int from getVideoWidth, with the same dispatch rule as VideoHeight.
		/// </summary>
		public unsafe virtual int VideoWidth {
			[global::Android.Runtime.Register ("getVideoWidth", "()I", "GetGetVideoWidthHandler")]
			get {
				if (id_getVideoWidth == IntPtr.Zero)
					id_getVideoWidth = JNIEnv.GetMethodID (class_ref, "getVideoWidth", "()I");
				try {
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getVideoWidth);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoWidth", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Java-to-managed path of addTimedTextSource.
		/// </summary>
		static Delegate cb_addTimedTextSource_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetAddTimedTextSource_Ljava_lang_String_Handler ()
		{
			if (cb_addTimedTextSource_Ljava_lang_String_ == null)
				cb_addTimedTextSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddTimedTextSource_Ljava_lang_String_);
			return cb_addTimedTextSource_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java string into a managed one before invoking the virtual method, so an
		/// override receives a plain C# string and never the JNI handle.
		/// </summary>
		static void n_AddTimedTextSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddTimedTextSource (p0);
		}
#pragma warning restore 0169

		static IntPtr id_addTimedTextSource_Ljava_lang_String_;
		/// <summary>
		/// Sends p0 to Java addTimedTextSource as a new local string reference, which is freed in
		/// the finally once the call returns. This method only forwards the path, so any check on
		/// it is the Java method's.
		/// </summary>
		[Register ("addTimedTextSource", "(Ljava/lang/String;)V", "GetAddTimedTextSource_Ljava_lang_String_Handler")]
		public unsafe virtual void AddTimedTextSource (string p0)
		{
			if (id_addTimedTextSource_Ljava_lang_String_ == IntPtr.Zero)
				id_addTimedTextSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addTimedTextSource", "(Ljava/lang/String;)V");
			// Created before the try so that the finally deletes this same reference whatever the
			// Java call does.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_addTimedTextSource_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addTimedTextSource", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_getAudioTrackMap_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetAudioTrackMap_Ljava_lang_String_Handler ()
		{
			if (cb_getAudioTrackMap_Ljava_lang_String_ == null)
				cb_getAudioTrackMap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetAudioTrackMap_Ljava_lang_String_);
			return cb_getAudioTrackMap_Ljava_lang_String_;
		}

		/// <summary>
		/// Runs a managed override of GetAudioTrackMap and hands its SparseArray to Java as a new
		/// local reference made by ToLocalJniHandle, so the managed wrapper keeps its own
		/// reference.
		/// </summary>
		static IntPtr n_GetAudioTrackMap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The lookup argument arrives as a jstring and is copied into a managed string for the
			// override.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetAudioTrackMap (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getAudioTrackMap_Ljava_lang_String_;
		/// <summary>
		/// Passes p0 as a Java string and wraps the returned android.util.SparseArray. The argument
		/// reference is deleted in the finally, while the result's local reference passes to its
		/// wrapper through TransferLocalRef.
		/// </summary>
		[Register ("getAudioTrackMap", "(Ljava/lang/String;)Landroid/util/SparseArray;", "GetGetAudioTrackMap_Ljava_lang_String_Handler")]
		public unsafe virtual global::Android.Util.SparseArray GetAudioTrackMap (string p0)
		{
			if (id_getAudioTrackMap_Ljava_lang_String_ == IntPtr.Zero)
				id_getAudioTrackMap_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getAudioTrackMap", "(Ljava/lang/String;)Landroid/util/SparseArray;");
			// Declared outside the try so that it can be returned after the finally has deleted
			// the argument string. The result does not depend on that argument reference.
			global::Android.Util.SparseArray __ret;
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// GetObject with TransferLocalRef takes over the local reference that
				// CallObjectMethod returned, so nothing else needs to free it.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (JNIEnv.CallObjectMethod (Handle, id_getAudioTrackMap_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAudioTrackMap", "(Ljava/lang/String;)Landroid/util/SparseArray;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only the argument string is deleted here. The returned map's reference already
				// belongs to __ret.
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_getSubTrackMap_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetGetSubTrackMap_Ljava_lang_String_Handler ()
		{
			if (cb_getSubTrackMap_Ljava_lang_String_ == null)
				cb_getSubTrackMap_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetSubTrackMap_Ljava_lang_String_);
			return cb_getSubTrackMap_Ljava_lang_String_;
		}

		/// <summary>
		/// Same marshaling as n_GetAudioTrackMap, routed to a managed GetSubTrackMap override.
		/// </summary>
		static IntPtr n_GetSubTrackMap_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetSubTrackMap (p0));
		}
#pragma warning restore 0169

		static IntPtr id_getSubTrackMap_Ljava_lang_String_;
		/// <summary>
		/// Same marshaling as GetAudioTrackMap, bound to getSubTrackMap. The two methods share no
		/// state on the managed side.
		/// </summary>
		[Register ("getSubTrackMap", "(Ljava/lang/String;)Landroid/util/SparseArray;", "GetGetSubTrackMap_Ljava_lang_String_Handler")]
		public unsafe virtual global::Android.Util.SparseArray GetSubTrackMap (string p0)
		{
			if (id_getSubTrackMap_Ljava_lang_String_ == IntPtr.Zero)
				id_getSubTrackMap_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "getSubTrackMap", "(Ljava/lang/String;)Landroid/util/SparseArray;");
			global::Android.Util.SparseArray __ret;
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (JNIEnv.CallObjectMethod (Handle, id_getSubTrackMap_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Android.Util.SparseArray> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getSubTrackMap", "(Ljava/lang/String;)Landroid/util/SparseArray;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
			return __ret;
		}

		static Delegate cb_pause;
#pragma warning disable 0169
		static Delegate GetPauseHandler ()
		{
			if (cb_pause == null)
				cb_pause = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Pause);
			return cb_pause;
		}

		/// <summary>
		/// Java calls this when a managed subclass overrides Pause. The Pause call is virtual, so
		/// the override runs.
		/// </summary>
		static void n_Pause (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Pause ();
		}
#pragma warning restore 0169

		static IntPtr id_pause;
		/// <summary>
		/// No arguments, so no JValue array is built, and the ()V call goes straight to Java pause
		/// on Handle.
		/// </summary>
		[global::Android.Runtime.Register ("pause", "()V", "GetPauseHandler")]
		public unsafe virtual void Pause ()
		{
			if (id_pause == IntPtr.Zero)
				id_pause = JNIEnv.GetMethodID (class_ref, "pause", "()V");
			try {
				// For a subclass, pause is called nonvirtually, so base.Pause() from an override
				// does not re-enter that override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_pause);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "pause", "()V"));
			} finally {
			}
		}

		static Delegate cb_resume;
#pragma warning disable 0169
		static Delegate GetResumeHandler ()
		{
			if (cb_resume == null)
				cb_resume = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Resume);
			return cb_resume;
		}

		/// <summary>
		/// Bridges Java resume to a managed override of Resume.
		/// </summary>
		static void n_Resume (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Resume ();
		}
#pragma warning restore 0169

		static IntPtr id_resume;
		/// <summary>
		/// Forwards to Java resume with the same dispatch rule as Pause. Any state shared between
		/// pause and resume lives in the Java object, not in this wrapper.
		/// </summary>
		[global::Android.Runtime.Register ("resume", "()V", "GetResumeHandler")]
		public unsafe virtual void Resume ()
		{
			if (id_resume == IntPtr.Zero)
				id_resume = JNIEnv.GetMethodID (class_ref, "resume", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_resume);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "resume", "()V"));
			} finally {
			}
		}

		static Delegate cb_seekTo_J;
#pragma warning disable 0169
		static Delegate GetSeekTo_JHandler ()
		{
			if (cb_seekTo_J == null)
				cb_seekTo_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_SeekTo_J);
			return cb_seekTo_J;
		}

		/// <summary>
		/// p0 arrives as a Java long under the (J)V signature and is forwarded unchanged to the
		/// virtual SeekTo.
		/// </summary>
		static void n_SeekTo_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SeekTo (p0);
		}
#pragma warning restore 0169

		static IntPtr id_seekTo_J;
		[Register ("seekTo", "(J)V", "GetSeekTo_JHandler")]
		public unsafe virtual void SeekTo (long p0)
		{
			if (id_seekTo_J == IntPtr.Zero)
				id_seekTo_J = JNIEnv.GetMethodID (class_ref, "seekTo", "(J)V");
			try {
				JValue* __args = stackalloc JValue [1];
				// JValue(long) fills the jlong slot, which matches the J code in (J)V.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_seekTo_J, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "seekTo", "(J)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setBufferSize_I;
#pragma warning disable 0169
		static Delegate GetSetBufferSize_IHandler ()
		{
			if (cb_setBufferSize_I == null)
				cb_setBufferSize_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBufferSize_I);
			return cb_setBufferSize_I;
		}

		/// <summary>
		/// Passes Java's int argument to a managed override of SetBufferSize.
		/// </summary>
		static void n_SetBufferSize_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetBufferSize (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setBufferSize_I;
		[Register ("setBufferSize", "(I)V", "GetSetBufferSize_IHandler")]
		public unsafe virtual void SetBufferSize (int p0)
		{
			if (id_setBufferSize_I == IntPtr.Zero)
				id_setBufferSize_I = JNIEnv.GetMethodID (class_ref, "setBufferSize", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setBufferSize_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBufferSize", "(I)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setHardwareDecoder_Z;
#pragma warning disable 0169
		static Delegate GetSetHardwareDecoder_ZHandler ()
		{
			if (cb_setHardwareDecoder_Z == null)
				cb_setHardwareDecoder_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHardwareDecoder_Z);
			return cb_setHardwareDecoder_Z;
		}

		/// <summary>
		/// The _Z suffix marks the JNI boolean parameter. The delegate type Action&lt;IntPtr,
		/// IntPtr, bool&gt; must stay in step with it.
		/// </summary>
		static void n_SetHardwareDecoder_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetHardwareDecoder (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setHardwareDecoder_Z;
		[Register ("setHardwareDecoder", "(Z)V", "GetSetHardwareDecoder_ZHandler")]
		public unsafe virtual void SetHardwareDecoder (bool p0)
		{
			if (id_setHardwareDecoder_Z == IntPtr.Zero)
				id_setHardwareDecoder_Z = JNIEnv.GetMethodID (class_ref, "setHardwareDecoder", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setHardwareDecoder_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setHardwareDecoder", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setMediaBufferingIndicator_Landroid_view_View_;
#pragma warning disable 0169
		static Delegate GetSetMediaBufferingIndicator_Landroid_view_View_Handler ()
		{
			if (cb_setMediaBufferingIndicator_Landroid_view_View_ == null)
				cb_setMediaBufferingIndicator_Landroid_view_View_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMediaBufferingIndicator_Landroid_view_View_);
			return cb_setMediaBufferingIndicator_Landroid_view_View_;
		}

		/// <summary>
		/// Maps the incoming Java view reference to a managed Android.Views.View wrapper without
		/// taking ownership of it, then calls the virtual setter.
		/// </summary>
		static void n_SetMediaBufferingIndicator_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Views.View p0 = global::Java.Lang.Object.GetObject<global::Android.Views.View> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMediaBufferingIndicator (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setMediaBufferingIndicator_Landroid_view_View_;
		[Register ("setMediaBufferingIndicator", "(Landroid/view/View;)V", "GetSetMediaBufferingIndicator_Landroid_view_View_Handler")]
		public unsafe virtual void SetMediaBufferingIndicator (global::Android.Views.View p0)
		{
			if (id_setMediaBufferingIndicator_Landroid_view_View_ == IntPtr.Zero)
				id_setMediaBufferingIndicator_Landroid_view_View_ = JNIEnv.GetMethodID (class_ref, "setMediaBufferingIndicator", "(Landroid/view/View;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMediaBufferingIndicator_Landroid_view_View_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMediaBufferingIndicator", "(Landroid/view/View;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setMediaController_Lio_galvifen_vitamio_widget_MediaController_;
#pragma warning disable 0169
		static Delegate GetSetMediaController_Lio_galvifen_vitamio_widget_MediaController_Handler ()
		{
			if (cb_setMediaController_Lio_galvifen_vitamio_widget_MediaController_ == null)
				cb_setMediaController_Lio_galvifen_vitamio_widget_MediaController_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMediaController_Lio_galvifen_vitamio_widget_MediaController_);
			return cb_setMediaController_Lio_galvifen_vitamio_widget_MediaController_;
		}

		/// <summary>
		/// Wraps the Java controller reference as a managed MediaController, without ownership, and
		/// hands it to the virtual SetMediaController.
		/// </summary>
		static void n_SetMediaController_Lio_galvifen_vitamio_widget_MediaController_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.Widget.MediaController p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Widget.MediaController> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetMediaController (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setMediaController_Lio_galvifen_vitamio_widget_MediaController_;
		[Register ("setMediaController", "(Lio/galvifen/vitamio/widget/MediaController;)V", "GetSetMediaController_Lio_galvifen_vitamio_widget_MediaController_Handler")]
		public unsafe virtual void SetMediaController (global::IO.Galvifen.Vitamio.Widget.MediaController p0)
		{
			if (id_setMediaController_Lio_galvifen_vitamio_widget_MediaController_ == IntPtr.Zero)
				id_setMediaController_Lio_galvifen_vitamio_widget_MediaController_ = JNIEnv.GetMethodID (class_ref, "setMediaController", "(Lio/galvifen/vitamio/widget/MediaController;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setMediaController_Lio_galvifen_vitamio_widget_MediaController_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMediaController", "(Lio/galvifen/vitamio/widget/MediaController;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
#pragma warning disable 0169
		static Delegate GetSetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_Handler ()
		{
			if (cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ == null)
				cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_);
			return cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
		}

		/// <summary>
		/// Wraps the Java listener as the C# interface IOnBufferingUpdateListener, whichever Java
		/// class implements it, and passes it to the virtual setter.
		/// </summary>
		static void n_SetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnBufferingUpdateListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
		[Register ("setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V", "GetSetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_Handler")]
		public unsafe virtual void SetOnBufferingUpdateListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener p0)
		{
			if (id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ == IntPtr.Zero)
				id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ = JNIEnv.GetMethodID (class_ref, "setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
#pragma warning disable 0169
		static Delegate GetSetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_Handler ()
		{
			if (cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ == null)
				cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_);
			return cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
		}

		/// <summary>
		/// Java-to-managed bridge for setOnCompletionListener, with the listener wrapped without
		/// taking ownership of its reference.
		/// </summary>
		static void n_SetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnCompletionListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
		[Register ("setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V", "GetSetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_Handler")]
		public unsafe virtual void SetOnCompletionListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener p0)
		{
			if (id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ == IntPtr.Zero)
				id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ = JNIEnv.GetMethodID (class_ref, "setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
#pragma warning disable 0169
		static Delegate GetSetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_Handler ()
		{
			if (cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ == null)
				cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_);
			return cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
		}

		/// <summary>
		/// Wraps the Java error listener and forwards it to a managed override of
		/// SetOnErrorListener.
		/// </summary>
		static void n_SetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnErrorListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
		[Register ("setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V", "GetSetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_Handler")]
		public unsafe virtual void SetOnErrorListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener p0)
		{
			if (id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ == IntPtr.Zero)
				id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ = JNIEnv.GetMethodID (class_ref, "setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
#pragma warning disable 0169
		static Delegate GetSetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_Handler ()
		{
			if (cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ == null)
				cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_);
			return cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
		}

		/// <summary>
		/// Bridges Java setOnInfoListener calls to a managed override.
		/// </summary>
		static void n_SetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnInfoListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
		[Register ("setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V", "GetSetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_Handler")]
		public unsafe virtual void SetOnInfoListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener p0)
		{
			if (id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ == IntPtr.Zero)
				id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ = JNIEnv.GetMethodID (class_ref, "setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
#pragma warning disable 0169
		static Delegate GetSetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_Handler ()
		{
			if (cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ == null)
				cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_);
			return cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
		}

		/// <summary>
		/// Java-to-managed bridge for the prepared listener setter.
		/// </summary>
		static void n_SetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnPreparedListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
		[Register ("setOnPreparedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnPreparedListener;)V", "GetSetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_Handler")]
		public unsafe virtual void SetOnPreparedListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener p0)
		{
			if (id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ == IntPtr.Zero)
				id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ = JNIEnv.GetMethodID (class_ref, "setOnPreparedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnPreparedListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnPreparedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnPreparedListener;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
#pragma warning disable 0169
		static Delegate GetSetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_Handler ()
		{
			if (cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ == null)
				cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_);
			return cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
		}

		/// <summary>
		/// Forwards a Java seek-complete listener to a managed override of
		/// SetOnSeekCompleteListener.
		/// </summary>
		static void n_SetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnSeekCompleteListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
		[Register ("setOnSeekCompleteListener", "(Lio/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener;)V", "GetSetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_Handler")]
		public unsafe virtual void SetOnSeekCompleteListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener p0)
		{
			if (id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ == IntPtr.Zero)
				id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ = JNIEnv.GetMethodID (class_ref, "setOnSeekCompleteListener", "(Lio/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnSeekCompleteListener", "(Lio/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_;
#pragma warning disable 0169
		static Delegate GetSetOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_Handler ()
		{
			if (cb_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_ == null)
				cb_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_);
			return cb_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_;
		}

		/// <summary>
		/// Wraps the Java timed-text listener for a managed override of SetOnTimedTextListener.
		/// </summary>
		static void n_SetOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetOnTimedTextListener (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_;
		[Register ("setOnTimedTextListener", "(Lio/galvifen/vitamio/MediaPlayer$OnTimedTextListener;)V", "GetSetOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_Handler")]
		public unsafe virtual void SetOnTimedTextListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListener p0)
		{
			if (id_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_ == IntPtr.Zero)
				id_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_ = JNIEnv.GetMethodID (class_ref, "setOnTimedTextListener", "(Lio/galvifen/vitamio/MediaPlayer$OnTimedTextListener;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnTimedTextListener", "(Lio/galvifen/vitamio/MediaPlayer$OnTimedTextListener;)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setSubTrack_I;
#pragma warning disable 0169
		static Delegate GetSetSubTrack_IHandler ()
		{
			if (cb_setSubTrack_I == null)
				cb_setSubTrack_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSubTrack_I);
			return cb_setSubTrack_I;
		}

		/// <summary>
		/// Passes Java's int to a managed override of SetSubTrack.
		/// </summary>
		static void n_SetSubTrack_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetSubTrack (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setSubTrack_I;
		[Register ("setSubTrack", "(I)V", "GetSetSubTrack_IHandler")]
		public unsafe virtual void SetSubTrack (int p0)
		{
			if (id_setSubTrack_I == IntPtr.Zero)
				id_setSubTrack_I = JNIEnv.GetMethodID (class_ref, "setSubTrack", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setSubTrack_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSubTrack", "(I)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setTimedTextEncoding_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetTimedTextEncoding_Ljava_lang_String_Handler ()
		{
			if (cb_setTimedTextEncoding_Ljava_lang_String_ == null)
				cb_setTimedTextEncoding_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTimedTextEncoding_Ljava_lang_String_);
			return cb_setTimedTextEncoding_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies the Java encoding string into a managed one before calling the virtual method.
		/// </summary>
		static void n_SetTimedTextEncoding_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetTimedTextEncoding (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setTimedTextEncoding_Ljava_lang_String_;
		[Register ("setTimedTextEncoding", "(Ljava/lang/String;)V", "GetSetTimedTextEncoding_Ljava_lang_String_Handler")]
		public unsafe virtual void SetTimedTextEncoding (string p0)
		{
			if (id_setTimedTextEncoding_Ljava_lang_String_ == IntPtr.Zero)
				id_setTimedTextEncoding_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTimedTextEncoding", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTimedTextEncoding_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimedTextEncoding", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setTimedTextShown_Z;
#pragma warning disable 0169
		static Delegate GetSetTimedTextShown_ZHandler ()
		{
			if (cb_setTimedTextShown_Z == null)
				cb_setTimedTextShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTimedTextShown_Z);
			return cb_setTimedTextShown_Z;
		}

		/// <summary>
		/// Forwards Java's boolean to a managed override of SetTimedTextShown.
		/// </summary>
		static void n_SetTimedTextShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetTimedTextShown (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setTimedTextShown_Z;
		[Register ("setTimedTextShown", "(Z)V", "GetSetTimedTextShown_ZHandler")]
		public unsafe virtual void SetTimedTextShown (bool p0)
		{
			if (id_setTimedTextShown_Z == IntPtr.Zero)
				id_setTimedTextShown_Z = JNIEnv.GetMethodID (class_ref, "setTimedTextShown", "(Z)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTimedTextShown_Z, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimedTextShown", "(Z)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setVideoChroma_I;
#pragma warning disable 0169
		static Delegate GetSetVideoChroma_IHandler ()
		{
			if (cb_setVideoChroma_I == null)
				cb_setVideoChroma_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVideoChroma_I);
			return cb_setVideoChroma_I;
		}

		/// <summary>
		/// Passes Java's int to a managed override of SetVideoChroma.
		/// </summary>
		static void n_SetVideoChroma_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoChroma (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setVideoChroma_I;
		[Register ("setVideoChroma", "(I)V", "GetSetVideoChroma_IHandler")]
		public unsafe virtual void SetVideoChroma (int p0)
		{
			if (id_setVideoChroma_I == IntPtr.Zero)
				id_setVideoChroma_I = JNIEnv.GetMethodID (class_ref, "setVideoChroma", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVideoChroma_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoChroma", "(I)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setVideoLayout_IF;
#pragma warning disable 0169
		static Delegate GetSetVideoLayout_IFHandler ()
		{
			if (cb_setVideoLayout_IF == null)
				cb_setVideoLayout_IF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, float>) n_SetVideoLayout_IF);
			return cb_setVideoLayout_IF;
		}

		/// <summary>
		/// Two parameters, int then float, matching (IF)V. Their order in Action&lt;IntPtr, IntPtr,
		/// int, float&gt; must match the signature.
		/// </summary>
		static void n_SetVideoLayout_IF (IntPtr jnienv, IntPtr native__this, int p0, float p1)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoLayout (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setVideoLayout_IF;
		[Register ("setVideoLayout", "(IF)V", "GetSetVideoLayout_IFHandler")]
		public unsafe virtual void SetVideoLayout (int p0, float p1)
		{
			if (id_setVideoLayout_IF == IntPtr.Zero)
				id_setVideoLayout_IF = JNIEnv.GetMethodID (class_ref, "setVideoLayout", "(IF)V");
			try {
				// Two slots for two JNI parameters. A shorter buffer would leave Java reading past
				// it.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVideoLayout_IF, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoLayout", "(IF)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setVideoPath_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetVideoPath_Ljava_lang_String_Handler ()
		{
			if (cb_setVideoPath_Ljava_lang_String_ == null)
				cb_setVideoPath_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideoPath_Ljava_lang_String_);
			return cb_setVideoPath_Ljava_lang_String_;
		}

		/// <summary>
		/// Copies Java's path string and passes it to a managed override of SetVideoPath.
		/// </summary>
		static void n_SetVideoPath_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoPath (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setVideoPath_Ljava_lang_String_;
		[Register ("setVideoPath", "(Ljava/lang/String;)V", "GetSetVideoPath_Ljava_lang_String_Handler")]
		public unsafe virtual void SetVideoPath (string p0)
		{
			if (id_setVideoPath_Ljava_lang_String_ == IntPtr.Zero)
				id_setVideoPath_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setVideoPath", "(Ljava/lang/String;)V");
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVideoPath_Ljava_lang_String_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoPath", "(Ljava/lang/String;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate cb_setVideoQuality_I;
#pragma warning disable 0169
		static Delegate GetSetVideoQuality_IHandler ()
		{
			if (cb_setVideoQuality_I == null)
				cb_setVideoQuality_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVideoQuality_I);
			return cb_setVideoQuality_I;
		}

		/// <summary>
		/// Forwards Java's int to a managed override of SetVideoQuality.
		/// </summary>
		static void n_SetVideoQuality_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoQuality (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setVideoQuality_I;
		[Register ("setVideoQuality", "(I)V", "GetSetVideoQuality_IHandler")]
		public unsafe virtual void SetVideoQuality (int p0)
		{
			if (id_setVideoQuality_I == IntPtr.Zero)
				id_setVideoQuality_I = JNIEnv.GetMethodID (class_ref, "setVideoQuality", "(I)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVideoQuality_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoQuality", "(I)V"), __args);
			} finally {
			}
		}

		static Delegate cb_setVideoURI_Landroid_net_Uri_;
#pragma warning disable 0169
		static Delegate GetSetVideoURI_Landroid_net_Uri_Handler ()
		{
			if (cb_setVideoURI_Landroid_net_Uri_ == null)
				cb_setVideoURI_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetVideoURI_Landroid_net_Uri_);
			return cb_setVideoURI_Landroid_net_Uri_;
		}

		/// <summary>
		/// Wraps the Java Uri without ownership and calls the one-argument virtual SetVideoURI.
		/// </summary>
		static void n_SetVideoURI_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoURI (p0);
		}
#pragma warning restore 0169

		static IntPtr id_setVideoURI_Landroid_net_Uri_;
		[Register ("setVideoURI", "(Landroid/net/Uri;)V", "GetSetVideoURI_Landroid_net_Uri_Handler")]
		public unsafe virtual void SetVideoURI (global::Android.Net.Uri p0)
		{
			if (id_setVideoURI_Landroid_net_Uri_ == IntPtr.Zero)
				id_setVideoURI_Landroid_net_Uri_ = JNIEnv.GetMethodID (class_ref, "setVideoURI", "(Landroid/net/Uri;)V");
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVideoURI_Landroid_net_Uri_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoURI", "(Landroid/net/Uri;)V"), __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the two-argument setVideoURI overload, kept apart from the
		/// one-argument overload's delegate.
		/// </summary>
		static Delegate cb_setVideoURI_Landroid_net_Uri_Ljava_util_Map_;
#pragma warning disable 0169
		static Delegate GetSetVideoURI_Landroid_net_Uri_Ljava_util_Map_Handler ()
		{
			if (cb_setVideoURI_Landroid_net_Uri_Ljava_util_Map_ == null)
				cb_setVideoURI_Landroid_net_Uri_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_SetVideoURI_Landroid_net_Uri_Ljava_util_Map_);
			return cb_setVideoURI_Landroid_net_Uri_Ljava_util_Map_;
		}

		/// <summary>
		/// FromJniHandle with DoNotTransfer presents the Java map as an IDictionary&lt;string,
		/// string&gt; and leaves the incoming map reference to JNI.
		/// </summary>
		static void n_SetVideoURI_Landroid_net_Uri_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p0 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p0, JniHandleOwnership.DoNotTransfer);
			System.Collections.Generic.IDictionary<string, string> p1 = global::Android.Runtime.JavaDictionary<string, string>.FromJniHandle (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetVideoURI (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setVideoURI_Landroid_net_Uri_Ljava_util_Map_;
		[Register ("setVideoURI", "(Landroid/net/Uri;Ljava/util/Map;)V", "GetSetVideoURI_Landroid_net_Uri_Ljava_util_Map_Handler")]
		public unsafe virtual void SetVideoURI (global::Android.Net.Uri p0, IDictionary<string, string> p1)
		{
			if (id_setVideoURI_Landroid_net_Uri_Ljava_util_Map_ == IntPtr.Zero)
				id_setVideoURI_Landroid_net_Uri_Ljava_util_Map_ = JNIEnv.GetMethodID (class_ref, "setVideoURI", "(Landroid/net/Uri;Ljava/util/Map;)V");
			// Unlike the Uri, the dictionary is turned into a Java map local reference, which the
			// finally deletes after the call.
			IntPtr native_p1 = JavaDictionary<string, string>.ToLocalJniHandle (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVideoURI_Landroid_net_Uri_Ljava_util_Map_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVideoURI", "(Landroid/net/Uri;Ljava/util/Map;)V"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		static Delegate cb_setVolume_FF;
#pragma warning disable 0169
		static Delegate GetSetVolume_FFHandler ()
		{
			if (cb_setVolume_FF == null)
				cb_setVolume_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetVolume_FF);
			return cb_setVolume_FF;
		}

		/// <summary>
		/// Two floats, in the order that (FF)V requires, forwarded to a managed override.
		/// </summary>
		static void n_SetVolume_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetVolume (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_setVolume_FF;
		[Register ("setVolume", "(FF)V", "GetSetVolume_FFHandler")]
		public unsafe virtual void SetVolume (float p0, float p1)
		{
			if (id_setVolume_FF == IntPtr.Zero)
				id_setVolume_FF = JNIEnv.GetMethodID (class_ref, "setVolume", "(FF)V");
			try {
				// Slot 0 carries p0 and slot 1 carries p1, matching the two F codes in order.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setVolume_FF, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setVolume", "(FF)V"), __args);
			} finally {
			}
		}

		static Delegate cb_start;
#pragma warning disable 0169
		static Delegate GetStartHandler ()
		{
			if (cb_start == null)
				cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
			return cb_start;
		}

		/// <summary>
		/// Calls a managed Start override when Java invokes start on this object.
		/// </summary>
		static void n_Start (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Start ();
		}
#pragma warning restore 0169

		static IntPtr id_start;
		[global::Android.Runtime.Register ("start", "()V", "GetStartHandler")]
		public unsafe virtual void Start ()
		{
			if (id_start == IntPtr.Zero)
				id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_start);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
			} finally {
			}
		}

		static Delegate cb_stopPlayback;
#pragma warning disable 0169
		static Delegate GetStopPlaybackHandler ()
		{
			if (cb_stopPlayback == null)
				cb_stopPlayback = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopPlayback);
			return cb_stopPlayback;
		}

		/// <summary>
		/// Bridges Java stopPlayback to a managed override.
		/// </summary>
		static void n_StopPlayback (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.StopPlayback ();
		}
#pragma warning restore 0169

		static IntPtr id_stopPlayback;
		[global::Android.Runtime.Register ("stopPlayback", "()V", "GetStopPlaybackHandler")]
		public unsafe virtual void StopPlayback ()
		{
			if (id_stopPlayback == IntPtr.Zero)
				id_stopPlayback = JNIEnv.GetMethodID (class_ref, "stopPlayback", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_stopPlayback);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stopPlayback", "()V"));
			} finally {
			}
		}

		static Delegate cb_suspend;
#pragma warning disable 0169
		static Delegate GetSuspendHandler ()
		{
			if (cb_suspend == null)
				cb_suspend = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Suspend);
			return cb_suspend;
		}

		/// <summary>
		/// Calls a managed Suspend override for Java suspend.
		/// </summary>
		static void n_Suspend (IntPtr jnienv, IntPtr native__this)
		{
			IO.Galvifen.Vitamio.Widget.VideoView __this = Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.Widget.VideoView> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Suspend ();
		}
#pragma warning restore 0169

		static IntPtr id_suspend;
		[global::Android.Runtime.Register ("suspend", "()V", "GetSuspendHandler")]
		public unsafe virtual void Suspend ()
		{
			if (id_suspend == IntPtr.Zero)
				id_suspend = JNIEnv.GetMethodID (class_ref, "suspend", "()V");
			try {
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_suspend);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "suspend", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// Weak reference to the implementor behind BufferingUpdate. Because it is weak, this field
		/// alone does not keep the implementor alive.
		/// </summary>
		WeakReference weak_implementor_SetOnBufferingUpdateListener;

		/// <summary>
		/// On add, EventHelper reuses the implementor if the weak reference still points to a live
		/// one. Otherwise it calls __CreateIOnBufferingUpdateListenerImplementor, registers the
		/// result through SetOnBufferingUpdateListener and stores it in the weak reference. In
		/// either case the lambda then appends value to the implementor's Handler.
		/// </summary>
		public event EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.BufferingUpdateEventArgs> BufferingUpdate {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor>(
						ref weak_implementor_SetOnBufferingUpdateListener,
						__CreateIOnBufferingUpdateListenerImplementor,
						SetOnBufferingUpdateListener,
						(__h) => __h.Handler += value);
			}
			// On remove, the lambda subtracts value from Handler. When __IsEmpty reports no
			// handlers left, SetOnBufferingUpdateListener(null) detaches the listener from Java.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor>(
						ref weak_implementor_SetOnBufferingUpdateListener,
						global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor.__IsEmpty,
						__v => SetOnBufferingUpdateListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Builds the implementor bound to this VideoView. In the code shown, only the
		/// BufferingUpdate add accessor calls it, through EventHelper.
		/// </summary>
		IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor __CreateIOnBufferingUpdateListenerImplementor ()
		{
			return new IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor (this);
		}

		/// <summary>
		/// Holds the completion implementor weakly, on the same terms as the buffering one.
		/// </summary>
		WeakReference weak_implementor_SetOnCompletionListener;

		/// <summary>
		/// Same add and remove lifecycle as BufferingUpdate, using the completion listener setter
		/// and weak_implementor_SetOnCompletionListener.
		/// </summary>
		public event EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.CompletionEventArgs> Completion {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListenerImplementor>(
						ref weak_implementor_SetOnCompletionListener,
						__CreateIOnCompletionListenerImplementor,
						SetOnCompletionListener,
						(__h) => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListenerImplementor>(
						ref weak_implementor_SetOnCompletionListener,
						global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListenerImplementor.__IsEmpty,
						__v => SetOnCompletionListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		/// <summary>
		/// Factory that EventHelper calls when Completion gains a handler and no live implementor
		/// exists.
		/// </summary>
		IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListenerImplementor __CreateIOnCompletionListenerImplementor ()
		{
			return new IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListenerImplementor (this);
		}

		/// <summary>
		/// Weak slot for the error implementor.
		/// </summary>
		WeakReference weak_implementor_SetOnErrorListener;

		/// <summary>
		/// Error subscriptions share one implementor. The first add registers it with Java, and the
		/// last remove passes null to SetOnErrorListener.
		/// </summary>
		public event EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.ErrorEventArgs> Error {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListenerImplementor>(
						ref weak_implementor_SetOnErrorListener,
						__CreateIOnErrorListenerImplementor,
						SetOnErrorListener,
						(__h) => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListenerImplementor>(
						ref weak_implementor_SetOnErrorListener,
						global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListenerImplementor.__IsEmpty,
						__v => SetOnErrorListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListenerImplementor __CreateIOnErrorListenerImplementor ()
		{
			return new IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListenerImplementor (this);
		}

		WeakReference weak_implementor_SetOnInfoListener;

		/// <summary>
		/// Mirrors the other events for the info listener, with weak_implementor_SetOnInfoListener
		/// as its slot.
		/// </summary>
		public event EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.InfoEventArgs> Info {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListenerImplementor>(
						ref weak_implementor_SetOnInfoListener,
						__CreateIOnInfoListenerImplementor,
						SetOnInfoListener,
						(__h) => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListenerImplementor>(
						ref weak_implementor_SetOnInfoListener,
						global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListenerImplementor.__IsEmpty,
						__v => SetOnInfoListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListenerImplementor __CreateIOnInfoListenerImplementor ()
		{
			return new IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListenerImplementor (this);
		}

		WeakReference weak_implementor_SetOnPreparedListener;

		/// <summary>
		/// Prepared uses the same lifecycle. A second handler finds the existing implementor
		/// through the weak reference, so setOnPreparedListener is not called again.
		/// </summary>
		public event EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.PreparedEventArgs> Prepared {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListenerImplementor>(
						ref weak_implementor_SetOnPreparedListener,
						__CreateIOnPreparedListenerImplementor,
						SetOnPreparedListener,
						(__h) => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListenerImplementor>(
						ref weak_implementor_SetOnPreparedListener,
						global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListenerImplementor.__IsEmpty,
						__v => SetOnPreparedListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListenerImplementor __CreateIOnPreparedListenerImplementor ()
		{
			return new IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListenerImplementor (this);
		}

		/// <summary>
		/// Weak slot for the seek-complete implementor.
		/// </summary>
		WeakReference weak_implementor_SetOnSeekCompleteListener;

		/// <summary>
		/// SeekComplete attaches its implementor on the first add and detaches it through
		/// SetOnSeekCompleteListener(null) once __IsEmpty reports it empty.
		/// </summary>
		public event EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.SeekCompleteEventArgs> SeekComplete {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListenerImplementor>(
						ref weak_implementor_SetOnSeekCompleteListener,
						__CreateIOnSeekCompleteListenerImplementor,
						SetOnSeekCompleteListener,
						(__h) => __h.Handler += value);
			}
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListenerImplementor>(
						ref weak_implementor_SetOnSeekCompleteListener,
						global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListenerImplementor.__IsEmpty,
						__v => SetOnSeekCompleteListener (null),
						(__h) => __h.Handler -= value);
			}
		}

		IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListenerImplementor __CreateIOnSeekCompleteListenerImplementor ()
		{
			return new IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListenerImplementor (this);
		}

		/// <summary>
		/// Shared by TimedText and TimedTextUpdate. Both events find or create the same implementor
		/// here, so the two events register a single Java listener.
		/// </summary>
		WeakReference weak_implementor_SetOnTimedTextListener;

		/// <summary>
		/// Adds to OnTimedTextHandler, one of the two handler fields on the shared implementor.
		/// </summary>
		public event EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.TimedTextEventArgs> TimedText {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListenerImplementor>(
						ref weak_implementor_SetOnTimedTextListener,
						__CreateIOnTimedTextListenerImplementor,
						SetOnTimedTextListener,
						(__h) => __h.OnTimedTextHandler += value);
			}
			// Removing a TimedText handler detaches the Java listener only when __IsEmpty reports
			// the shared implementor empty. Whether TimedTextUpdate subscribers keep it attached
			// depends on what __IsEmpty checks.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListenerImplementor>(
						ref weak_implementor_SetOnTimedTextListener,
						global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListenerImplementor.__IsEmpty,
						__v => SetOnTimedTextListener (null),
						(__h) => __h.OnTimedTextHandler -= value);
			}
		}

		/// <summary>
		/// Example: subscribe to TimedText, then to TimedTextUpdate. The first add creates and
		/// registers the implementor. The second finds it through the weak reference and only
		/// appends to OnTimedTextUpdateHandler, so setOnTimedTextListener runs once.
		/// </summary>
		public event EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.TimedTextUpdateEventArgs> TimedTextUpdate {
			add {
				global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListenerImplementor>(
						ref weak_implementor_SetOnTimedTextListener,
						__CreateIOnTimedTextListenerImplementor,
						SetOnTimedTextListener,
						(__h) => __h.OnTimedTextUpdateHandler += value);
			}
			// Subtracts from OnTimedTextUpdateHandler and leaves the detach decision to __IsEmpty
			// on the shared implementor.
			remove {
				global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListenerImplementor>(
						ref weak_implementor_SetOnTimedTextListener,
						global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListenerImplementor.__IsEmpty,
						__v => SetOnTimedTextListener (null),
						(__h) => __h.OnTimedTextUpdateHandler -= value);
			}
		}

		/// <summary>
		/// Single factory for both timed-text events, bound to this VideoView.
		/// </summary>
		IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListenerImplementor __CreateIOnTimedTextListenerImplementor ()
		{
			return new IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListenerImplementor (this);
		}
	}
}

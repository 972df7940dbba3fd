/*
 * Exposes the Java MediaPlayer's getters, its looping and meta-encoding setters, and a few methods
 * to managed code, and lets Java call back into managed overrides of the same members. A managed
 * call looks up a JNI method ID from class_ref and caches it, then invokes the Java method on
 * Handle. That call is virtual when the instance is exactly ThresholdType, and nonvirtual on
 * ThresholdClass otherwise. A call from Java into a managed subclass goes through the delegate
 * returned by the handler named in each Register attribute, into an n_ method that wraps the raw
 * receiver and forwards to the virtual managed member. The static id_ and cb_ fields are shared by
 * all instances and filled on first use.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace IO.Galvifen.Vitamio {
    public partial class MediaPlayer : Java.Lang.Object {
        /// <summary>
        /// Named as the third argument of the Register attribute on the AudioTrack getter, so the
        /// runtime asks it for the function bound to Java's native getAudioTrack. The delegate is
        /// built once and kept in cb_getAudioTrack, and every later request reuses it.
        /// </summary>
        static Delegate GetGetAudioTrackHandler ()
        {
            // A null field means no delegate exists yet. The Func shape (env, receiver) returning
            // int must match the JNI signature ()I.
            if (cb_getAudioTrack == null)
                cb_getAudioTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAudioTrack);
            return cb_getAudioTrack;
        }

        /// <summary>
        /// Entry point when Java calls getAudioTrack on an object whose Java class stands for a
        /// managed subclass. The JNI environment and the receiver arrive as raw pointers.
        /// </summary>
        static int n_GetAudioTrack (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer because the receiver reference belongs to the JNI caller, so the
            // managed wrapper must not delete it.
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual property, so an override in a subclass supplies the int
            // handed back to Java.
            return __this.AudioTrack;
        }

        /// <summary>
        /// Reads the int returned by Java getAudioTrack.
        /// </summary>
        public virtual int AudioTrack {
            [Register ("getAudioTrack", "()I", "GetGetAudioTrackHandler")]
            get {
                // The method ID is looked up on class_ref only while id_getAudioTrack is still
                // zero, and is reused on every later read.
                if (id_getAudioTrack == IntPtr.Zero)
                    id_getAudioTrack = JNIEnv.GetMethodID (class_ref, "getAudioTrack", "()I");
                try {

                    // For the exact bound type a virtual JNI call is fine. For a managed subclass,
                    // a virtual call would dispatch to the Java subclass, which routes back
                    // through n_GetAudioTrack into the managed override, so an override that calls
                    // base would loop. The nonvirtual call on ThresholdClass runs the Java
                    // implementation directly, and it resolves its method ID on each call instead
                    // of caching it.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getAudioTrack);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAudioTrack", "()I"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Supplies Java's native getBufferProgress with a delegate to n_GetBufferProgress, created
        /// on the first request and cached in cb_getBufferProgress.
        /// </summary>
        static Delegate GetGetBufferProgressHandler ()
        {
            if (cb_getBufferProgress == null)
                cb_getBufferProgress = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBufferProgress);
            return cb_getBufferProgress;
        }

        /// <summary>
        /// Java-to-managed path for getBufferProgress. It wraps the receiver without taking
        /// ownership and returns the managed BufferProgress value.
        /// </summary>
        static int n_GetBufferProgress (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.BufferProgress;
        }

        /// <summary>
        /// Reads the int returned by Java getBufferProgress.
        /// </summary>
        public virtual int BufferProgress {
            [Register ("getBufferProgress", "()I", "GetGetBufferProgressHandler")]
            get {
                // Uses the same lazy method-ID caching as AudioTrack, kept in its own field
                // id_getBufferProgress.
                if (id_getBufferProgress == IntPtr.Zero)
                    id_getBufferProgress = JNIEnv.GetMethodID (class_ref, "getBufferProgress", "()I");
                try {

                    // Makes a virtual call for the exact type and a nonvirtual call on
                    // ThresholdClass for subclasses, which keeps base calls from re-entering a
                    // managed override.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getBufferProgress);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBufferProgress", "()I"));
                } finally {
                }
            }
        }

        /// <summary>
        /// The Func returns IntPtr because the Bitmap goes back to Java as a JNI object reference,
        /// not as a managed object.
        /// </summary>
        static Delegate GetGetCurrentFrameHandler ()
        {
            if (cb_getCurrentFrame == null)
                cb_getCurrentFrame = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentFrame);
            return cb_getCurrentFrame;
        }

        /// <summary>
        /// Called from Java's getCurrentFrame when the receiver is a managed subclass.
        /// </summary>
        static IntPtr n_GetCurrentFrame (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle turns the managed Bitmap into a local reference that Java receives
            // as the native method's return value. JNI frees the local references made during a
            // native call once that call returns.
            return JNIEnv.ToLocalJniHandle (__this.CurrentFrame);
        }

        /// <summary>
        /// Wraps the Bitmap returned by Java getCurrentFrame in a managed Bitmap object.
        /// </summary>
        public virtual unsafe global::Android.Graphics.Bitmap CurrentFrame {
            [Register ("getCurrentFrame", "()Landroid/graphics/Bitmap;", "GetGetCurrentFrameHandler")]
            get {
                // Caches the ID for the signature that returns android.graphics.Bitmap, on the
                // first read only.
                if (id_getCurrentFrame == IntPtr.Zero)
                    id_getCurrentFrame = JNIEnv.GetMethodID (class_ref, "getCurrentFrame", "()Landroid/graphics/Bitmap;");
                try {

                    // TransferLocalRef hands the local reference from CallObjectMethod to
                    // GetObject, which takes ownership and releases it, so repeated reads leave no
                    // reference behind. Both branches convert the result the same way.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallObjectMethod  (Handle, id_getCurrentFrame), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentFrame", "()Landroid/graphics/Bitmap;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Func&lt;IntPtr, IntPtr, long&gt; matches the JNI signature ()J, a Java long.
        /// </summary>
        static Delegate GetGetCurrentPositionHandler ()
        {
            if (cb_getCurrentPosition == null)
                cb_getCurrentPosition = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetCurrentPosition);
            return cb_getCurrentPosition;
        }

        /// <summary>
        /// Native callback for getCurrentPosition. It forwards to the virtual managed property so
        /// that subclasses can supply the position.
        /// </summary>
        static long n_GetCurrentPosition (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The long is returned to Java unchanged.
            return __this.CurrentPosition;
        }

        /// <summary>
        /// Reads Java getCurrentPosition as a 64-bit long.
        /// </summary>
        public virtual long CurrentPosition {
            [Register ("getCurrentPosition", "()J", "GetGetCurrentPositionHandler")]
            get {
                // The method ID is fetched once and stored in id_getCurrentPosition.
                if (id_getCurrentPosition == IntPtr.Zero)
                    id_getCurrentPosition = JNIEnv.GetMethodID (class_ref, "getCurrentPosition", "()J");
                try {

                    // CallLongMethod and CallNonvirtualLongMethod are the long-returning JNI calls
                    // that match the J return type. The branch is chosen by exact type, as in the
                    // other getters.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod  (Handle, id_getCurrentPosition);
                    else
                        return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getCurrentPosition", "()J"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler for Java getDuration. Its delegate is built lazily and cached in cb_getDuration.
        /// </summary>
        static Delegate GetGetDurationHandler ()
        {
            if (cb_getDuration == null)
                cb_getDuration = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, long>) n_GetDuration);
            return cb_getDuration;
        }

        /// <summary>
        /// Java-to-managed path for getDuration, returning the managed Duration as a long.
        /// </summary>
        static long n_GetDuration (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Duration;
        }

        /// <summary>
        /// Reads Java getDuration as a 64-bit long, signature ()J.
        /// </summary>
        public virtual long Duration {
            [Register ("getDuration", "()J", "GetGetDurationHandler")]
            get {
                // The ID is cached in id_getDuration after the first lookup.
                if (id_getDuration == IntPtr.Zero)
                    id_getDuration = JNIEnv.GetMethodID (class_ref, "getDuration", "()J");
                try {

                    // Subclass instances take the nonvirtual path so the Java base implementation
                    // runs instead of dispatching back into managed code.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallLongMethod  (Handle, id_getDuration);
                    else
                        return JNIEnv.CallNonvirtualLongMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDuration", "()J"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Delegate shape Func&lt;IntPtr, IntPtr, bool&gt; matches ()Z, a Java boolean.
        /// </summary>
        static Delegate GetIsBufferingHandler ()
        {
            if (cb_isBuffering == null)
                cb_isBuffering = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsBuffering);
            return cb_isBuffering;
        }

        /// <summary>
        /// Called from Java isBuffering. It wraps the receiver without owning it and returns the
        /// managed IsBuffering value.
        /// </summary>
        static bool n_IsBuffering (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsBuffering;
        }

        /// <summary>
        /// Reads Java isBuffering as a boolean.
        /// </summary>
        public virtual bool IsBuffering {
            [Register ("isBuffering", "()Z", "GetIsBufferingHandler")]
            get {
                // The ID is looked up only while id_isBuffering is zero.
                if (id_isBuffering == IntPtr.Zero)
                    id_isBuffering = JNIEnv.GetMethodID (class_ref, "isBuffering", "()Z");
                try {

                    // CallBooleanMethod and its nonvirtual form handle the Z return type.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallBooleanMethod  (Handle, id_isBuffering);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isBuffering", "()Z"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler for Java isPlaying, cached in cb_isPlaying after the first call.
        /// </summary>
        static Delegate GetIsPlayingHandler ()
        {
            if (cb_isPlaying == null)
                cb_isPlaying = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsPlaying);
            return cb_isPlaying;
        }

        /// <summary>
        /// Forwards a Java isPlaying call to the virtual managed IsPlaying property.
        /// </summary>
        static bool n_IsPlaying (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsPlaying;
        }

        /// <summary>
        /// Reads Java isPlaying as a boolean.
        /// </summary>
        public virtual bool IsPlaying {
            [Register ("isPlaying", "()Z", "GetIsPlayingHandler")]
            get {
                // The method ID is cached on first use.
                if (id_isPlaying == IntPtr.Zero)
                    id_isPlaying = JNIEnv.GetMethodID (class_ref, "isPlaying", "()Z");
                try {

                    // The exact-type check picks a virtual or a nonvirtual boolean call.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallBooleanMethod  (Handle, id_isPlaying);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isPlaying", "()Z"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Getter half of Looping: provides the delegate for Java isLooping.
        /// </summary>
        static Delegate GetIsLoopingHandler ()
        {
            if (cb_isLooping == null)
                cb_isLooping = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLooping);
            return cb_isLooping;
        }

        /// <summary>
        /// Maps Java isLooping onto the managed Looping getter; there is no separate IsLooping
        /// property.
        /// </summary>
        static bool n_IsLooping (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.Looping;
        }

        /// <summary>
        /// Setter half of Looping. Its Action delegate takes the boolean argument and returns
        /// nothing, matching (Z)V.
        /// </summary>
        static Delegate GetSetLooping_ZHandler ()
        {
            if (cb_setLooping_Z == null)
                cb_setLooping_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetLooping_Z);
            return cb_setLooping_Z;
        }

        /// <summary>
        /// Called from Java setLooping with the new flag as p0.
        /// </summary>
        static void n_SetLooping_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Assigning through the property lets a subclass override of the Looping setter see
            // calls made from Java.
            __this.Looping = p0;
        }

        /// <summary>
        /// Declared unsafe because the setter builds its JNI argument array with stackalloc. The
        /// getter maps to isLooping and the setter to setLooping.
        /// </summary>
        public virtual unsafe bool Looping {
            [Register ("isLooping", "()Z", "GetIsLoopingHandler")]
            get {
                // The getter caches its ID in id_isLooping.
                if (id_isLooping == IntPtr.Zero)
                    id_isLooping = JNIEnv.GetMethodID (class_ref, "isLooping", "()Z");
                try {

                    if (GetType () == ThresholdType)
                        return JNIEnv.CallBooleanMethod  (Handle, id_isLooping);
                    else
                        return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLooping", "()Z"));
                } finally {
                }
            }
            // The setter carries its own Register attribute and handler, separate from the
            // getter's.
            [Register ("setLooping", "(Z)V", "GetSetLooping_ZHandler")]
            set {
                // The setter caches its ID in id_setLooping_Z, separate from the getter's field.
                if (id_setLooping_Z == IntPtr.Zero)
                    id_setLooping_Z = JNIEnv.GetMethodID (class_ref, "setLooping", "(Z)V");
                try {
                    // A one-slot argument array on the stack holds the boolean. It lives until the
                    // setter returns, which covers the JNI call.
                    JValue* __args = stackalloc JValue [1];
                    __args [0] = new JValue (value);
                    // The same exact-type dispatch as the getters, passing __args to the
                    // void-returning JNI call.
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setLooping_Z, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setLooping", "(Z)V"), __args);
                } finally {
                }
            }
        }

        /// <summary>
        /// Func returns IntPtr because the encoding string returns to Java as a java.lang.String
        /// reference.
        /// </summary>
        static Delegate GetGetMetaEncodingHandler ()
        {
            if (cb_getMetaEncoding == null)
                cb_getMetaEncoding = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMetaEncoding);
            return cb_getMetaEncoding;
        }

        /// <summary>
        /// Native callback for getMetaEncoding when the receiver is a managed subclass.
        /// </summary>
        static IntPtr n_GetMetaEncoding (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString creates a Java string local reference from the managed value and returns
            // it to Java. JNI frees it when the native call returns.
            return JNIEnv.NewString (__this.MetaEncoding);
        }

        /// <summary>
        /// Handler for Java setMetaEncoding. Its delegate receives the string argument as a raw
        /// reference.
        /// </summary>
        static Delegate GetSetMetaEncoding_Ljava_lang_String_Handler ()
        {
            if (cb_setMetaEncoding_Ljava_lang_String_ == null)
                cb_setMetaEncoding_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetMetaEncoding_Ljava_lang_String_);
            return cb_setMetaEncoding_Ljava_lang_String_;
        }

        /// <summary>
        /// Called from Java setMetaEncoding, with native_p0 being the Java string argument.
        /// </summary>
        static void n_SetMetaEncoding_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the Java string into a managed string without taking the reference, which
            // belongs to the caller.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            // Goes through the virtual setter so that a subclass override receives the value.
            __this.MetaEncoding = p0;
        }

        /// <summary>
        /// Converts between Java strings and managed strings in both directions.
        /// </summary>
        public virtual unsafe string MetaEncoding {
            [Register ("getMetaEncoding", "()Ljava/lang/String;", "GetGetMetaEncodingHandler")]
            get {
                // The getter caches its ID in id_getMetaEncoding on the first read.
                if (id_getMetaEncoding == IntPtr.Zero)
                    id_getMetaEncoding = JNIEnv.GetMethodID (class_ref, "getMetaEncoding", "()Ljava/lang/String;");
                try {

                    // GetString with TransferLocalRef copies the returned Java string into a
                    // managed string and releases the local reference from the call.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMetaEncoding), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMetaEncoding", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
            [Register ("setMetaEncoding", "(Ljava/lang/String;)V", "GetSetMetaEncoding_Ljava_lang_String_Handler")]
            set {
                // The setter's ID is cached in a field of its own.
                if (id_setMetaEncoding_Ljava_lang_String_ == IntPtr.Zero)
                    id_setMetaEncoding_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setMetaEncoding", "(Ljava/lang/String;)V");
                // The Java string is created before the try, so the finally block always has a
                // reference to delete.
                IntPtr native_value = JNIEnv.NewString (value);
                try {
                    JValue* __args = stackalloc JValue [1];
                    // JValue carries the string reference as the single argument.
                    __args [0] = new JValue (native_value);
                    if (GetType () == ThresholdType)
                        JNIEnv.CallVoidMethod (Handle, id_setMetaEncoding_Ljava_lang_String_, __args);
                    else
                        JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setMetaEncoding", "(Ljava/lang/String;)V"), __args);
                } finally {
                    // Deleting the local reference after the call keeps repeated sets from piling
                    // up references in the current JNI frame, whether the call returns or throws.
                    JNIEnv.DeleteLocalRef (native_value);
                }
            }
        }

        /// <summary>
        /// Func returns IntPtr because the Metadata object crosses back to Java as a reference.
        /// </summary>
        static Delegate GetGetMetadataHandler ()
        {
            if (cb_getMetadata == null)
                cb_getMetadata = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMetadata);
            return cb_getMetadata;
        }

        /// <summary>
        /// Called from Java getMetadata. It returns the managed Metadata as a fresh local
        /// reference.
        /// </summary>
        static IntPtr n_GetMetadata (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // ToLocalJniHandle converts the managed wrapper into the reference Java expects as a
            // return value.
            return JNIEnv.ToLocalJniHandle (__this.Metadata);
        }

        /// <summary>
        /// Wraps the object returned by Java getMetadata in the managed Metadata type.
        /// </summary>
        public virtual unsafe global::IO.Galvifen.Vitamio.Metadata Metadata {
            [Register ("getMetadata", "()Lio/galvifen/vitamio/Metadata;", "GetGetMetadataHandler")]
            get {
                // The ID is cached after the first lookup, for the signature that returns
                // io.galvifen.vitamio.Metadata.
                if (id_getMetadata == IntPtr.Zero)
                    id_getMetadata = JNIEnv.GetMethodID (class_ref, "getMetadata", "()Lio/galvifen/vitamio/Metadata;");
                try {

                    // GetObject takes ownership of the returned local reference through
                    // TransferLocalRef, the same way as CurrentFrame.
                    if (GetType () == ThresholdType)
                        return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Metadata> (JNIEnv.CallObjectMethod  (Handle, id_getMetadata), JniHandleOwnership.TransferLocalRef);
                    else
                        return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.Metadata> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMetadata", "()Lio/galvifen/vitamio/Metadata;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler for Java getTimedTextLocation, an int getter, with its delegate cached in
        /// cb_getTimedTextLocation.
        /// </summary>
        static Delegate GetGetTimedTextLocationHandler ()
        {
            if (cb_getTimedTextLocation == null)
                cb_getTimedTextLocation = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimedTextLocation);
            return cb_getTimedTextLocation;
        }

        /// <summary>
        /// Forwards a Java getTimedTextLocation call to the virtual managed property.
        /// </summary>
        static int n_GetTimedTextLocation (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TimedTextLocation;
        }

        /// <summary>
        /// Reads the int returned by Java getTimedTextLocation.
        /// </summary>
        public virtual int TimedTextLocation {
            [Register ("getTimedTextLocation", "()I", "GetGetTimedTextLocationHandler")]
            get {
                // The method ID is looked up once and stored in id_getTimedTextLocation.
                if (id_getTimedTextLocation == IntPtr.Zero)
                    id_getTimedTextLocation = JNIEnv.GetMethodID (class_ref, "getTimedTextLocation", "()I");
                try {

                    // Subclasses use the nonvirtual path, as in the other int getters.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getTimedTextLocation);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimedTextLocation", "()I"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler for Java getTimedTextPath. Its IntPtr result is a Java string reference.
        /// </summary>
        static Delegate GetGetTimedTextPathHandler ()
        {
            if (cb_getTimedTextPath == null)
                cb_getTimedTextPath = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTimedTextPath);
            return cb_getTimedTextPath;
        }

        /// <summary>
        /// Native callback that returns the managed TimedTextPath to Java as a new Java string.
        /// </summary>
        static IntPtr n_GetTimedTextPath (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // NewString builds the Java string that JNI releases once the call returns.
            return JNIEnv.NewString (__this.TimedTextPath);
        }

        /// <summary>
        /// Converts the Java string from getTimedTextPath into a managed string.
        /// </summary>
        public virtual unsafe string TimedTextPath {
            [Register ("getTimedTextPath", "()Ljava/lang/String;", "GetGetTimedTextPathHandler")]
            get {
                // The ID is cached in id_getTimedTextPath.
                if (id_getTimedTextPath == IntPtr.Zero)
                    id_getTimedTextPath = JNIEnv.GetMethodID (class_ref, "getTimedTextPath", "()Ljava/lang/String;");
                try {

                    // TransferLocalRef lets GetString release the local reference after copying
                    // its characters.
                    if (GetType () == ThresholdType)
                        return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getTimedTextPath), JniHandleOwnership.TransferLocalRef);
                    else
                        return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimedTextPath", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler for Java getTimedTextTrack, returning an int.
        /// </summary>
        static Delegate GetGetTimedTextTrackHandler ()
        {
            if (cb_getTimedTextTrack == null)
                cb_getTimedTextTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimedTextTrack);
            return cb_getTimedTextTrack;
        }

        /// <summary>
        /// Forwards a Java getTimedTextTrack call to the managed TimedTextTrack property.
        /// </summary>
        static int n_GetTimedTextTrack (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.TimedTextTrack;
        }

        /// <summary>
        /// Reads the int returned by Java getTimedTextTrack.
        /// </summary>
        public virtual int TimedTextTrack {
            [Register ("getTimedTextTrack", "()I", "GetGetTimedTextTrackHandler")]
            get {
                // Looks up the method ID once.
                if (id_getTimedTextTrack == IntPtr.Zero)
                    id_getTimedTextTrack = JNIEnv.GetMethodID (class_ref, "getTimedTextTrack", "()I");
                try {

                    // Exact-type dispatch, the same as the other getters.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getTimedTextTrack);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimedTextTrack", "()I"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Func&lt;IntPtr, IntPtr, float&gt; matches ()F, a Java float.
        /// </summary>
        static Delegate GetGetVideoAspectRatioHandler ()
        {
            if (cb_getVideoAspectRatio == null)
                cb_getVideoAspectRatio = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, float>) n_GetVideoAspectRatio);
            return cb_getVideoAspectRatio;
        }

        /// <summary>
        /// Native callback that returns the managed VideoAspectRatio float to Java.
        /// </summary>
        static float n_GetVideoAspectRatio (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.VideoAspectRatio;
        }

        /// <summary>
        /// Reads Java getVideoAspectRatio as a float.
        /// </summary>
        public virtual float VideoAspectRatio {
            [Register ("getVideoAspectRatio", "()F", "GetGetVideoAspectRatioHandler")]
            get {
                // The ID is cached in id_getVideoAspectRatio.
                if (id_getVideoAspectRatio == IntPtr.Zero)
                    id_getVideoAspectRatio = JNIEnv.GetMethodID (class_ref, "getVideoAspectRatio", "()F");
                try {

                    // CallFloatMethod and its nonvirtual form handle the F return type.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallFloatMethod  (Handle, id_getVideoAspectRatio);
                    else
                        return JNIEnv.CallNonvirtualFloatMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoAspectRatio", "()F"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler for Java getVideoHeight, cached in cb_getVideoHeight.
        /// </summary>
        static Delegate GetGetVideoHeightHandler ()
        {
            if (cb_getVideoHeight == null)
                cb_getVideoHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVideoHeight);
            return cb_getVideoHeight;
        }

        /// <summary>
        /// Forwards a Java getVideoHeight call to the virtual managed property.
        /// </summary>
        static int n_GetVideoHeight (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.VideoHeight;
        }

        /// <summary>
        /// Reads the int returned by Java getVideoHeight.
        /// </summary>
        public virtual int VideoHeight {
            [Register ("getVideoHeight", "()I", "GetGetVideoHeightHandler")]
            get {
                // The ID is fetched once.
                if (id_getVideoHeight == IntPtr.Zero)
                    id_getVideoHeight = JNIEnv.GetMethodID (class_ref, "getVideoHeight", "()I");
                try {

                    // Chooses a virtual or nonvirtual int call by exact runtime type.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getVideoHeight);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoHeight", "()I"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler for Java getVideoTrack, cached in cb_getVideoTrack.
        /// </summary>
        static Delegate GetGetVideoTrackHandler ()
        {
            if (cb_getVideoTrack == null)
                cb_getVideoTrack = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVideoTrack);
            return cb_getVideoTrack;
        }

        /// <summary>
        /// Java-to-managed path for getVideoTrack.
        /// </summary>
        static int n_GetVideoTrack (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.VideoTrack;
        }

        /// <summary>
        /// Reads the int returned by Java getVideoTrack.
        /// </summary>
        public virtual int VideoTrack {
            [Register ("getVideoTrack", "()I", "GetGetVideoTrackHandler")]
            get {
                // The ID is stored in id_getVideoTrack after the first lookup.
                if (id_getVideoTrack == IntPtr.Zero)
                    id_getVideoTrack = JNIEnv.GetMethodID (class_ref, "getVideoTrack", "()I");
                try {

                    // A subclass instance takes the nonvirtual branch.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getVideoTrack);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoTrack", "()I"));
                } finally {
                }
            }
        }

        /// <summary>
        /// Handler for Java getVideoWidth, cached in cb_getVideoWidth.
        /// </summary>
        static Delegate GetGetVideoWidthHandler ()
        {
            if (cb_getVideoWidth == null)
                cb_getVideoWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetVideoWidth);
            return cb_getVideoWidth;
        }

        /// <summary>
        /// Forwards a Java getVideoWidth call to the virtual managed property.
        /// </summary>
        static int n_GetVideoWidth (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.VideoWidth;
        }

        /// <summary>
        /// Reads the int returned by Java getVideoWidth.
        /// </summary>
        public virtual int VideoWidth {
            [Register ("getVideoWidth", "()I", "GetGetVideoWidthHandler")]
            get {
                // Looks up the method ID once.
                if (id_getVideoWidth == IntPtr.Zero)
                    id_getVideoWidth = JNIEnv.GetMethodID (class_ref, "getVideoWidth", "()I");
                try {

                    // The same exact-type dispatch as VideoHeight.
                    if (GetType () == ThresholdType)
                        return JNIEnv.CallIntMethod  (Handle, id_getVideoWidth);
                    else
                        return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getVideoWidth", "()I"));
                } finally {
                }
            }
        }

        /// <summary>
        /// The Action delegate takes only env and receiver, matching ()V with no arguments and no
        /// result.
        /// </summary>
        static Delegate Get_releaseVideoSurfaceHandler ()
        {
            if (cb__releaseVideoSurface == null)
                cb__releaseVideoSurface = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n__releaseVideoSurface);
            return cb__releaseVideoSurface;
        }

        /// <summary>
        /// Called from Java _releaseVideoSurface when the receiver is a managed subclass.
        /// </summary>
        static void n__releaseVideoSurface (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Invokes the protected virtual method, so a subclass override runs.
            __this._releaseVideoSurface ();
        }

        /// <summary>
        /// Protected, so only this class and its subclasses can invoke Java _releaseVideoSurface
        /// from managed code.
        /// </summary>
        [Register ("_releaseVideoSurface", "()V", "Get_releaseVideoSurfaceHandler")]
        protected virtual unsafe void _releaseVideoSurface ()
        {
            // The ID is cached in id__releaseVideoSurface.
            if (id__releaseVideoSurface == IntPtr.Zero)
                id__releaseVideoSurface = JNIEnv.GetMethodID (class_ref, "_releaseVideoSurface", "()V");
            try {

                // The void JNI call is virtual for the exact type and nonvirtual for subclasses.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id__releaseVideoSurface);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "_releaseVideoSurface", "()V"));
            } finally {
            }
        }

        /// <summary>
        /// Handler for Java addTimedTextSource. Its Action delegate receives the string argument as
        /// a raw reference.
        /// </summary>
        static Delegate GetAddTimedTextSource_Ljava_lang_String_Handler ()
        {
            if (cb_addTimedTextSource_Ljava_lang_String_ == null)
                cb_addTimedTextSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddTimedTextSource_Ljava_lang_String_);
            return cb_addTimedTextSource_Ljava_lang_String_;
        }

        /// <summary>
        /// Called from Java addTimedTextSource with native_p0 as the Java string argument.
        /// </summary>
        static void n_AddTimedTextSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Copies the argument into a managed string; the caller keeps ownership of the
            // reference.
            string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.AddTimedTextSource (p0);
        }

        /// <summary>
        /// Handler for Java audioInitedOk, whose single long argument matches (J)V.
        /// </summary>
        static Delegate GetAudioInitedOk_JHandler ()
        {
            if (cb_audioInitedOk_J == null)
                cb_audioInitedOk_J = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, long>) n_AudioInitedOk_J);
            return cb_audioInitedOk_J;
        }

        /// <summary>
        /// Called from Java audioInitedOk and forwards p0 unchanged.
        /// </summary>
        static void n_AudioInitedOk_J (IntPtr jnienv, IntPtr native__this, long p0)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AudioInitedOk (p0);
        }

        /// <summary>
        /// Handler for Java audioTrackInit, which takes no arguments and returns an int.
        /// </summary>
        static Delegate GetAudioTrackInitHandler ()
        {
            if (cb_audioTrackInit == null)
                cb_audioTrackInit = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_AudioTrackInit);
            return cb_audioTrackInit;
        }

        /// <summary>
        /// Forwards a Java audioTrackInit call to the virtual managed method and returns its int.
        /// </summary>
        static int n_AudioTrackInit (IntPtr jnienv, IntPtr native__this)
        {
            IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.AudioTrackInit ();
        }

        /// <summary>
        /// Passes a managed string to Java addTimedTextSource.
        /// </summary>
        [Register ("addTimedTextSource", "(Ljava/lang/String;)V", "GetAddTimedTextSource_Ljava_lang_String_Handler")]
        public unsafe virtual void AddTimedTextSource (string p0)
        {
            // The ID is cached on the first call.
            if (id_addTimedTextSource_Ljava_lang_String_ == IntPtr.Zero)
                id_addTimedTextSource_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "addTimedTextSource", "(Ljava/lang/String;)V");
            // Creates the Java string before the try so that the finally block can delete it after
            // the call.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                // A single stack slot holds the string reference for the call.
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_addTimedTextSource_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "addTimedTextSource", "(Ljava/lang/String;)V"), __args);
            } finally {
                // Releases the local reference from NewString, whether the JNI call succeeded or
                // threw.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Passes a long to Java audioInitedOk.
        /// </summary>
        [Register ("audioInitedOk", "(J)V", "GetAudioInitedOk_JHandler")]
        public unsafe virtual void AudioInitedOk (long p0)
        {
            if (id_audioInitedOk_J == IntPtr.Zero)
                id_audioInitedOk_J = JNIEnv.GetMethodID (class_ref, "audioInitedOk", "(J)V");
            try {
                JValue* __args = stackalloc JValue [1];
                // JValue holds the long directly, so there is no reference to clean up afterwards.
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_audioInitedOk_J, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "audioInitedOk", "(J)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Calls Java audioTrackInit and returns its int.
        /// </summary>
        [Register ("audioTrackInit", "()I", "GetAudioTrackInitHandler")]
        public unsafe virtual int AudioTrackInit ()
        {
            if (id_audioTrackInit == IntPtr.Zero)
                id_audioTrackInit = JNIEnv.GetMethodID (class_ref, "audioTrackInit", "()I");
            // __ret is set inside the try and returned after it, so a value is returned only if
            // the JNI call finished without throwing.
            int __ret;
            try {
                if (GetType () == ThresholdType)
                    __ret = JNIEnv.CallIntMethod (Handle, id_audioTrackInit);
                else
                    __ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "audioTrackInit", "()I"));
            } finally {
            }
            return __ret;
        }
    }
}

/*
 * Lets managed code and Java exchange MediaPlayer listener callbacks in both directions through
 * JNI. Each Invoker class wraps a Java object that implements a listener interface, so a managed
 * call is forwarded to it with cached method IDs and a JValue argument block; its static n_
 * methods take the opposite path, turning raw JNI handles from Java into managed objects and
 * calling the managed listener. Each Implementor class is a managed listener backed by a Java
 * peer, and it turns every callback into a .NET event-handler call carrying an EventArgs object.
 * Delegate caches and java_class_ref are static per type; class_ref and the method IDs are per
 * instance, and class_ref is released in Dispose.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio
{
    public partial class MediaPlayer : global::Java.Lang.Object
    {
        internal partial class IOnCachingUpdateListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener
        {
            /// <summary>
            /// Entry point for the Java-to-managed direction. It maps the receiving Java object to
            /// its managed listener and forwards the MediaPlayer argument to OnCachingComplete.
            /// </summary>
            private static void n_OnCachingComplete_Lio_galvifen_vitamio_MediaPlayer_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
            {
                // DoNotTransfer leaves ownership of the incoming JNI reference with the caller, so
                // the wrapper must not release it; the same rule holds for every argument
                // unwrapped here.
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnCachingComplete (p0);
            }

            /// <summary>
            /// Builds the native-callable delegate for n_OnCachingNotAvailable the first time it is
            /// asked for, and returns the cached delegate on every later call. The Action signature
            /// mirrors the JNI call: env, this, the MediaPlayer handle and the int argument.
            /// </summary>
            private static global::System.Delegate GetOnCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_IHandler ()
            {
                if (cb_onCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I == null)
                    cb_onCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>) n_OnCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I);
                return cb_onCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I;
            }

            /// <summary>
            /// The int argument arrives as a plain value, so only the two object handles need to be
            /// resolved to managed objects before the call.
            /// </summary>
            private static void n_OnCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnCachingNotAvailable (p0, p1);
            }

            /// <summary>
            /// Follows the same lazy pattern as the other handler getters; the cached delegate
            /// lives in a static field, so every instance shares it.
            /// </summary>
            private static global::System.Delegate GetOnCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_IHandler ()
            {
                if (cb_onCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I == null)
                    cb_onCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, int>) n_OnCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I);
                return cb_onCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I;
            }

            /// <summary>
            /// Forwards the speed callback from Java, passing the int through as it arrived.
            /// </summary>
            private static void n_OnCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, int p1)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnCachingSpeed (p0, p1);
            }

            /// <summary>
            /// Has no int parameter, so the delegate takes only the three handle arguments.
            /// </summary>
            private static global::System.Delegate GetOnCachingStart_Lio_galvifen_vitamio_MediaPlayer_Handler ()
            {
                if (cb_onCachingStart_Lio_galvifen_vitamio_MediaPlayer_ == null)
                    cb_onCachingStart_Lio_galvifen_vitamio_MediaPlayer_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_OnCachingStart_Lio_galvifen_vitamio_MediaPlayer_);
                return cb_onCachingStart_Lio_galvifen_vitamio_MediaPlayer_;
            }

            /// <summary>
            /// Works like the completion bridge: it unwraps the listener and the MediaPlayer, then
            /// calls OnCachingStart.
            /// </summary>
            private static void n_OnCachingStart_Lio_galvifen_vitamio_MediaPlayer_ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnCachingStart (p0);
            }

            /// <summary>
            /// The fourth IntPtr in this delegate is the handle of a Java long[] rather than a
            /// scalar, which is why the signature differs from the int-carrying callbacks.
            /// </summary>
            private static global::System.Delegate GetOnCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJHandler ()
            {
                if (cb_onCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ == null)
                    cb_onCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_OnCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ);
                return cb_onCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ;
            }

            /// <summary>
            /// Bridges an array argument, so the data makes a round trip: it is copied into a
            /// managed array, handed to the listener, then copied back.
            /// </summary>
            private static void n_OnCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ (global::System.IntPtr jnienv, global::System.IntPtr native__this, global::System.IntPtr native_p0, global::System.IntPtr native_p1)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // GetArray copies the Java long[] into a new managed long[]. For a Java array of
                // length 3 the result is a managed array of 3 elements, and changes to it do not
                // reach Java until they are copied back.
                long[] p1 = (long[]) global::Android.Runtime.JNIEnv.GetArray(native_p1, global::Android.Runtime.JniHandleOwnership.DoNotTransfer, typeof (long));
                // When the listener is an Implementor, this same array object ends up in
                // CachingUpdateEventArgs.P1, so event subscribers see and can modify it.
                __this.OnCachingUpdate (p0, p1);
                // The null check skips the copy-back when Java passed null. Otherwise any element
                // the listener changed is written back into the Java array, so the Java caller
                // sees those edits.
                if (p1 != null)
                    global::Android.Runtime.JNIEnv.CopyArray (p1, native_p1);
            }

            /// <summary>
            /// Resolved once when the type is initialised. Validate uses it to check that a wrapped
            /// handle really implements the Java listener interface.
            /// </summary>
            static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener");


            /// <summary>
            /// A global reference to the wrapped object's own runtime class. Method IDs are looked
            /// up on this class, not on the interface class, and the reference stays valid beyond
            /// the current JNI frame until Dispose deletes it.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Validate runs before the base constructor takes the handle, so a handle of the wrong
            /// Java type throws InvalidCastException and never becomes a wrapper.
            /// </summary>
            public IOnCachingUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                // GetObjectClass returns a local reference, which is only valid for the current
                // native frame. It is promoted to a global reference and the local one is freed at
                // once, so no local reference leaks.
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            /// <summary>
            /// Reports the wrapped object's concrete Java class to the Java.Lang.Object base, which
            /// uses this pair of values for its binding bookkeeping.
            /// </summary>
            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            /// <summary>
            /// Pairs with ThresholdClass and names this Invoker as the managed type that matches
            /// class_ref.
            /// </summary>
            protected override global::System.Type ThresholdType {
                get { return typeof (IOnCachingUpdateListenerInvoker); }
            }

            /// <summary>
            /// Returns the handle unchanged when the check passes, so the constructor can call it
            /// inline as the argument to base.
            /// </summary>
            static IntPtr Validate (IntPtr handle)
            {
                // The exception message names the actual Java class of the instance, which makes a
                // wrong registration or cast easy to spot.
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnCachingUpdateListener"));
                return handle;
            }

            /// <summary>
            /// Releases the global class reference before the base disposes the object handle
            /// itself.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                // The zero check and the reset below make a second Dispose harmless: the global
                // reference is deleted only once.
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                // Zeroing class_ref also means any later call tries GetMethodID with a null class
                // rather than with a freed reference.
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// One cached delegate per Java callback. Each is filled lazily by its Get…Handler
            /// method and shared across all instances of this type.
            /// </summary>
            static global::System.Delegate cb_onCachingComplete_Lio_galvifen_vitamio_MediaPlayer_;
            static global::System.Delegate cb_onCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I;
            static global::System.Delegate cb_onCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I;
            static global::System.Delegate cb_onCachingStart_Lio_galvifen_vitamio_MediaPlayer_;
            static global::System.Delegate cb_onCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ;

            /// <summary>
            /// Lazily creates and caches the native delegate for n_OnCachingComplete, matching the
            /// three-handle JNI signature.
            /// </summary>
            private static global::System.Delegate GetOnCachingComplete_Lio_galvifen_vitamio_MediaPlayer_Handler ()
            {
                if (cb_onCachingComplete_Lio_galvifen_vitamio_MediaPlayer_ == null)
                    cb_onCachingComplete_Lio_galvifen_vitamio_MediaPlayer_ = global::Android.Runtime.JNINativeWrapper.CreateDelegate ((global::System.Action<global::System.IntPtr, global::System.IntPtr, global::System.IntPtr>) n_OnCachingComplete_Lio_galvifen_vitamio_MediaPlayer_);
                return cb_onCachingComplete_Lio_galvifen_vitamio_MediaPlayer_;
            }

            /// <summary>
            /// Cached method ID for onCachingComplete. It is per instance because it is resolved
            /// against this instance's class_ref.
            /// </summary>
            IntPtr id_onCachingComplete_Lio_galvifen_vitamio_MediaPlayer_;
            /// <summary>
            /// Managed-to-Java direction: calls onCachingComplete on the wrapped Java listener.
            /// </summary>
            public unsafe void OnCachingComplete (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                // The lookup happens only on the first call; the signature string must match the
                // Java method exactly or GetMethodID finds nothing.
                if (id_onCachingComplete_Lio_galvifen_vitamio_MediaPlayer_ == IntPtr.Zero)
                    id_onCachingComplete_Lio_galvifen_vitamio_MediaPlayer_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onCachingComplete", "(Lio/galvifen/vitamio/MediaPlayer;)V");
                // stackalloc places the JNI argument block on the stack for the span of this call
                // only, which is why the method is unsafe.
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (p0);
                // Invokes the method on the wrapped Java object with the one MediaPlayer argument.
                global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onCachingComplete_Lio_galvifen_vitamio_MediaPlayer_, __args);
            }

            IntPtr id_onCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I;
            /// <summary>
            /// Packs both arguments into a two-slot JValue block, in the order the (MediaPlayer,
            /// int) Java signature declares them.
            /// </summary>
            public unsafe void OnCachingNotAvailable (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
            {
                if (id_onCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I == IntPtr.Zero)
                    id_onCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onCachingNotAvailable", "(Lio/galvifen/vitamio/MediaPlayer;I)V");
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
                __args [0] = new global::Android.Runtime.JValue (p0);
                __args [1] = new global::Android.Runtime.JValue (p1);
                global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_I, __args);
            }

            IntPtr id_onCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I;
            /// <summary>
            /// Same pattern as OnCachingNotAvailable, with its own cached method ID for
            /// onCachingSpeed.
            /// </summary>
            public unsafe void OnCachingSpeed (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
            {
                if (id_onCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I == IntPtr.Zero)
                    id_onCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onCachingSpeed", "(Lio/galvifen/vitamio/MediaPlayer;I)V");
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
                __args [0] = new global::Android.Runtime.JValue (p0);
                __args [1] = new global::Android.Runtime.JValue (p1);
                global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_I, __args);
            }

            IntPtr id_onCachingStart_Lio_galvifen_vitamio_MediaPlayer_;
            /// <summary>
            /// Calls onCachingStart with a one-slot argument block.
            /// </summary>
            public unsafe void OnCachingStart (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                if (id_onCachingStart_Lio_galvifen_vitamio_MediaPlayer_ == IntPtr.Zero)
                    id_onCachingStart_Lio_galvifen_vitamio_MediaPlayer_ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onCachingStart", "(Lio/galvifen/vitamio/MediaPlayer;)V");
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [1];
                __args [0] = new global::Android.Runtime.JValue (p0);
                global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onCachingStart_Lio_galvifen_vitamio_MediaPlayer_, __args);
            }

            IntPtr id_onCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ;
            /// <summary>
            /// Calls onCachingUpdate, passing the managed long[] as a newly created Java array and
            /// copying the result back afterwards.
            /// </summary>
            public unsafe void OnCachingUpdate (global::IO.Galvifen.Vitamio.MediaPlayer p0, long[] p1)
            {
                if (id_onCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ == IntPtr.Zero)
                    id_onCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ = global::Android.Runtime.JNIEnv.GetMethodID (class_ref, "onCachingUpdate", "(Lio/galvifen/vitamio/MediaPlayer;[J)V");
                // NewArray copies the managed elements into a fresh Java long[] local reference.
                // Changes Java makes apply to that copy, not to p1 directly.
                IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewArray (p1);
                global::Android.Runtime.JValue* __args = stackalloc global::Android.Runtime.JValue [2];
                __args [0] = new global::Android.Runtime.JValue (p0);
                __args [1] = new global::Android.Runtime.JValue (native_p1);
                // The Java listener runs here and may change the array contents.
                global::Android.Runtime.JNIEnv.CallVoidMethod (Handle, id_onCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJ, __args);
                // When p1 is null no Java array exists, so both the copy-back and the reference
                // cleanup are skipped.
                if (p1 != null) {
                    // Writes the Java array back into p1 so edits made by the Java listener reach
                    // the managed caller, then deletes the local reference to end its lifetime.
                    global::Android.Runtime.JNIEnv.CopyArray (native_p1, p1);
                    global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
                }
            }
        }

        /// <summary>
        /// Carries the caching-complete callback's MediaPlayer to event subscribers. The value is
        /// set once in the constructor and exposed read-only.
        /// </summary>
        public class CachingCompleteEventArgs : global::System.EventArgs
        {

            public CachingCompleteEventArgs (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                this.p0 = p0;
            }

            global::IO.Galvifen.Vitamio.MediaPlayer p0;
            public global::IO.Galvifen.Vitamio.MediaPlayer P0 {
                get { return this.p0; }
            }
        }

        /// <summary>
        /// Holds the MediaPlayer and the int passed with the not-available callback, both read-only
        /// after construction.
        /// </summary>
        public class CachingNotAvailableEventArgs : global::System.EventArgs
        {

            public CachingNotAvailableEventArgs (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
            {
                this.p0 = p0;
                this.p1 = p1;
            }

            global::IO.Galvifen.Vitamio.MediaPlayer p0;
            public global::IO.Galvifen.Vitamio.MediaPlayer P0 {
                get { return this.p0; }
            }

            int p1;
            public int P1 {
                get { return this.p1; }
            }
        }

        /// <summary>
        /// Same shape as CachingNotAvailableEventArgs, used for the speed callback.
        /// </summary>
        public class CachingSpeedEventArgs : global::System.EventArgs
        {

            public CachingSpeedEventArgs (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
            {
                this.p0 = p0;
                this.p1 = p1;
            }

            global::IO.Galvifen.Vitamio.MediaPlayer p0;
            public global::IO.Galvifen.Vitamio.MediaPlayer P0 {
                get { return this.p0; }
            }

            int p1;
            public int P1 {
                get { return this.p1; }
            }
        }

        /// <summary>
        /// Carries only the MediaPlayer for the caching-start callback.
        /// </summary>
        public class CachingStartEventArgs : global::System.EventArgs
        {

            public CachingStartEventArgs (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                this.p0 = p0;
            }

            global::IO.Galvifen.Vitamio.MediaPlayer p0;
            public global::IO.Galvifen.Vitamio.MediaPlayer P0 {
                get { return this.p0; }
            }
        }

        /// <summary>
        /// Holds the MediaPlayer and the long[] from the update callback.
        /// </summary>
        public class CachingUpdateEventArgs : global::System.EventArgs
        {

            public CachingUpdateEventArgs (global::IO.Galvifen.Vitamio.MediaPlayer p0, long[] p1)
            {
                this.p0 = p0;
                this.p1 = p1;
            }

            global::IO.Galvifen.Vitamio.MediaPlayer p0;
            public global::IO.Galvifen.Vitamio.MediaPlayer P0 {
                get { return this.p0; }
            }

            /// <summary>
            /// The array is stored by reference, not copied, so a subscriber that changes P1's
            /// elements changes the array the bridge later copies back to Java.
            /// </summary>
            long[] p1;
            public long[] P1 {
                get { return this.p1; }
            }
        }

        /// <summary>
        /// The Register name ties this class to a Java peer class of that name. The constructor
        /// below instantiates it, so Java sees a real listener object whose calls reach these
        /// methods.
        /// </summary>
        [global::Android.Runtime.Register ("mono/io/galvifen/vitamio/MediaPlayer_OnCachingUpdateListenerImplementor")]
        internal sealed class IOnCachingUpdateListenerImplementor : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener
        {
            /// <summary>
            /// The object handed to every event handler as its sender; it is fixed at construction.
            /// </summary>
            object sender;

            /// <summary>
            /// StartCreateInstance creates the Java peer with its no-argument constructor signature
            /// and returns a local reference; TransferLocalRef gives that reference to the base,
            /// which takes ownership of it.
            /// </summary>
            public IOnCachingUpdateListenerImplementor (object sender) : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnCachingUpdateListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
            {
                // FinishCreateInstance completes the Java-side construction for the handle the
                // base now owns.
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                // Stored after the Java peer exists; a callback that arrived before this line
                // would report a null sender.
                this.sender = sender;
            }

            /// <summary>
            /// Plain public delegate fields, one per callback. Any combination may be set, and a
            /// callback with no subscriber is silently ignored.
            /// </summary>
            public global::System.EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.CachingCompleteEventArgs> OnCachingCompleteHandler;
            public void OnCachingComplete (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                // Copies the field to a local first, so the null check and the call use the same
                // delegate even if the field is changed in between.
                var __h = OnCachingCompleteHandler;
                // A fresh EventArgs is created per call, and only when someone is listening.
                if (__h != null)
                    __h (sender, new global::IO.Galvifen.Vitamio.MediaPlayer.CachingCompleteEventArgs (p0));
            }

            public global::System.EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.CachingNotAvailableEventArgs> OnCachingNotAvailableHandler;
            /// <summary>
            /// Forwards the not-available callback with its int unchanged through
            /// CachingNotAvailableEventArgs.
            /// </summary>
            public void OnCachingNotAvailable (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
            {
                var __h = OnCachingNotAvailableHandler;
                if (__h != null)
                    __h (sender, new global::IO.Galvifen.Vitamio.MediaPlayer.CachingNotAvailableEventArgs (p0, p1));
            }

            public global::System.EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.CachingSpeedEventArgs> OnCachingSpeedHandler;
            /// <summary>
            /// Raises OnCachingSpeedHandler with the MediaPlayer and the int value.
            /// </summary>
            public void OnCachingSpeed (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
            {
                var __h = OnCachingSpeedHandler;
                if (__h != null)
                    __h (sender, new global::IO.Galvifen.Vitamio.MediaPlayer.CachingSpeedEventArgs (p0, p1));
            }

            public global::System.EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.CachingStartEventArgs> OnCachingStartHandler;
            /// <summary>
            /// Raises OnCachingStartHandler. It has no return value, so nothing flows back to Java.
            /// </summary>
            public void OnCachingStart (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                var __h = OnCachingStartHandler;
                if (__h != null)
                    __h (sender, new global::IO.Galvifen.Vitamio.MediaPlayer.CachingStartEventArgs (p0));
            }

            public global::System.EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.CachingUpdateEventArgs> OnCachingUpdateHandler;
            /// <summary>
            /// Passes the array reference straight into the event args, so edits by subscribers
            /// stay visible to whoever called this method.
            /// </summary>
            public void OnCachingUpdate (global::IO.Galvifen.Vitamio.MediaPlayer p0, long[] p1)
            {
                var __h = OnCachingUpdateHandler;
                if (__h != null)
                    __h (sender, new global::IO.Galvifen.Vitamio.MediaPlayer.CachingUpdateEventArgs (p0, p1));
            }

            /// <summary>
            /// Returns true only when none of the five handler fields has a subscriber, which lets
            /// a caller tell that this listener no longer forwards anything.
            /// </summary>
            internal static bool __IsEmpty (global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor value)
            {
                if (value.OnCachingCompleteHandler != null)
                    return false;
                if (value.OnCachingNotAvailableHandler != null)
                    return false;
                if (value.OnCachingSpeedHandler != null)
                    return false;
                if (value.OnCachingStartHandler != null)
                    return false;
                if (value.OnCachingUpdateHandler != null)
                    return false;
                // Reached only after every handler has been checked and found null; a single
                // subscriber on any callback makes the result false.
                return true;
            }

        }

        /// <summary>
        /// Carries the MediaPlayer from the completion callback to subscribers, read-only.
        /// </summary>
        public class CompletionEventArgs : global::System.EventArgs
        {

            public CompletionEventArgs (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                this.p0 = p0;
            }

            global::IO.Galvifen.Vitamio.MediaPlayer p0;
            public global::IO.Galvifen.Vitamio.MediaPlayer P0 {
                get { return this.p0; }
            }
        }

        /// <summary>
        /// The Java peer class for the single-callback completion listener, built the same way as
        /// the caching implementor.
        /// </summary>
        [global::Android.Runtime.Register ("mono/io/galvifen/vitamio/MediaPlayer_OnCompletionListenerImplementor")]
        internal sealed class IOnCompletionListenerImplementor : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener
        {
            object sender;

            public IOnCompletionListenerImplementor (object sender) : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnCompletionListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Holds the only handler; OnCompletion does nothing when it is null.
            /// </summary>
            public global::System.EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.CompletionEventArgs> Handler;
            public void OnCompletion (global::IO.Galvifen.Vitamio.MediaPlayer p0)
            {
                var __h = Handler;
                if (__h != null)
                    __h (sender, new global::IO.Galvifen.Vitamio.MediaPlayer.CompletionEventArgs (p0));
            }

            /// <summary>
            /// With one handler, the listener is empty exactly when that field is null.
            /// </summary>
            internal static bool __IsEmpty (global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListenerImplementor value)
            {
                return value.Handler == null;
            }

        }

        /// <java-name>
        /// io/galvifen/vitamio/MediaPlayer$OnCompletionListener
        /// </java-name>
        [global::Android.Runtime.Register("io/galvifen/vitamio/MediaPlayer$OnCompletionListener", DoNotGenerateAcw=true)]
        internal class IOnCompletionListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener
        {

            /// <summary>
            /// Looked up once per type and used only by Validate to reject handles that are not
            /// OnCompletionListener instances.
            /// </summary>
            static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnCompletionListener");

            /// <summary>
            /// Global reference to the wrapped object's class, created in the constructor and
            /// released in Dispose.
            /// </summary>
            IntPtr class_ref;

            /// <summary>
            /// Validates the handle before the base stores it, then pins the object's class as a
            /// global reference.
            /// </summary>
            public IOnCompletionListenerInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (this.Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListenerInvoker); }
            }

            /// <summary>
            /// Hides the base GetObject with a typed version, so callers get an
            /// IOnCompletionListener directly and no cast is needed.
            /// </summary>
            public static new global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener> (handle, transfer);
            }

           /// <summary>
           /// Throws InvalidCastException when the handle's Java object does not implement
           /// OnCompletionListener; otherwise returns the handle for the base constructor.
           /// </summary>
           static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnCompletionListener"));
                return handle;
            }

            /// <summary>
            /// Deletes the class reference at most once, then lets the base release the object
            /// handle.
            /// </summary>
            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Shared cache for the native-callable completion delegate, filled on the first
            /// request.
            /// </summary>
            static Delegate cb_onCompletion_Lio_galvifen_vitamio_MediaPlayer_;
            static Delegate GetOnCompletion_Lio_galvifen_vitamio_MediaPlayer_Handler ()
            {
                if (cb_onCompletion_Lio_galvifen_vitamio_MediaPlayer_ == null)
                    cb_onCompletion_Lio_galvifen_vitamio_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnCompletion_Lio_galvifen_vitamio_MediaPlayer_);
                return cb_onCompletion_Lio_galvifen_vitamio_MediaPlayer_;
            }

            /// <summary>
            /// Java-to-managed bridge: resolves this handle to the managed listener and forwards
            /// the MediaPlayer argument.
            /// </summary>
            static void n_OnCompletion_Lio_galvifen_vitamio_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnCompletion (p0);
            }

            /// <summary>
            /// Per-instance cache of the onCompletion method ID, resolved from class_ref on first
            /// use.
            /// </summary>
            IntPtr id_onCompletion_Lio_galvifen_vitamio_MediaPlayer_;

			/// <summary>
			/// Managed-to-Java call with a one-slot JValue block holding the MediaPlayer.
			/// </summary>
			public unsafe void OnCompletion (global::IO.Galvifen.Vitamio.MediaPlayer p0)
			{
				if (id_onCompletion_Lio_galvifen_vitamio_MediaPlayer_ == IntPtr.Zero)
					id_onCompletion_Lio_galvifen_vitamio_MediaPlayer_ = JNIEnv.GetMethodID (class_ref, "onCompletion", "(Lio/galvifen/vitamio/MediaPlayer;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod (Handle, id_onCompletion_Lio_galvifen_vitamio_MediaPlayer_, __args);
			}
        }

        /// <summary>
        /// Unlike most args types here, Handled is writable, so subscribers can set the answer
        /// OnError returns to Java.
        /// </summary>
        public class ErrorEventArgs : global::System.EventArgs
        {

            /// <summary>
            /// The handled value passed in becomes the initial Handled value; the error implementor
            /// passes true.
            /// </summary>
            public ErrorEventArgs (bool handled, global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
            {
                this.Handled = handled;
                this.p0 = p0;
                this.p1 = p1;
                this.p2 = p2;
            }

            global::IO.Galvifen.Vitamio.MediaPlayer p0;
            public global::IO.Galvifen.Vitamio.MediaPlayer P0 {
                get { return this.p0; }
            }

            int p1;
            public int P1 {
                get { return this.p1; }
            }

            int p2;
            public int P2 {
                get { return this.p2; }
            }

            /// <summary>
            /// Read back after the handlers run; the last handler to write it decides the result.
            /// </summary>
            public bool Handled { get; set; }
        }

        /// <summary>
        /// Java peer for the error listener. Its boolean result lets managed subscribers report
        /// back whether they dealt with the error.
        /// </summary>
        [global::Android.Runtime.Register ("mono/io/galvifen/vitamio/MediaPlayer_OnErrorListenerImplementor")]
        internal sealed class IOnErrorListenerImplementor : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener
        {
            object sender;

            public IOnErrorListenerImplementor (object sender) : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnErrorListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// Single subscriber slot; when it is null, OnError reports the error as not handled.
            /// </summary>
            public global::System.EventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.ErrorEventArgs> Handler;
            /// <summary>
            /// Produces the boolean Java expects from the error callback.
            /// </summary>
            public bool OnError (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
            {
                var __h = Handler;
                // With no subscriber the result is default(bool), which is false.
                if (__h == null)
                    return default (bool);
                // Handled starts as true, so a subscriber that never touches it still reports the
                // error as handled; a subscriber must set it to false explicitly to say otherwise.
                var __e = new global::IO.Galvifen.Vitamio.MediaPlayer.ErrorEventArgs (true, p0, p1, p2);
                __h (sender, __e);
                // For example, one subscriber that sets Handled = false makes this return false;
                // with a subscriber that leaves it alone, it returns true.
                return __e.Handled;
            }

            /// <summary>
            /// Empty exactly when no error handler is attached.
            /// </summary>
            internal static bool __IsEmpty (global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListenerImplementor value)
            {
                return value.Handler == null;
            }

        }

        /// <java-name>
        /// io/galvifen/vitamio/MediaPlayer$OnErrorListener
        /// </java-name>
        [global::Android.Runtime.Register("io/galvifen/vitamio/MediaPlayer$OnErrorListener", DoNotGenerateAcw=true)]
        internal class IOnErrorListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener
        {

            static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnErrorListener");

            IntPtr class_ref;

            /// <summary>
            /// Rejects a handle of the wrong Java type through Validate, then holds the object's
            /// class as a global reference for method lookups.
            /// </summary>
            public IOnErrorListenerInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (this.Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListenerInvoker); }
            }

            /// <summary>
            /// Typed replacement for the base GetObject, returning the handle as an
            /// IOnErrorListener.
            /// </summary>
            public static new global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener> (handle, transfer);
            }

           static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnErrorListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// The cached delegate uses Func rather than Action because onError returns a boolean
            /// that must travel back to Java.
            /// </summary>
            static Delegate cb_onError_Lio_galvifen_vitamio_MediaPlayer_II;
            static Delegate GetOnError_Lio_galvifen_vitamio_MediaPlayer_IIHandler ()
            {
                if (cb_onError_Lio_galvifen_vitamio_MediaPlayer_II == null)
                    cb_onError_Lio_galvifen_vitamio_MediaPlayer_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool>) n_OnError_Lio_galvifen_vitamio_MediaPlayer_II);
                return cb_onError_Lio_galvifen_vitamio_MediaPlayer_II;
            }

            /// <summary>
            /// Returns the managed listener's answer to Java. When that listener is the error
            /// implementor, this is the final Handled value or false.
            /// </summary>
            static bool n_OnError_Lio_galvifen_vitamio_MediaPlayer_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                // The bool goes straight back as the JNI return value.
                return __this.OnError (p0, p1, p2);
            }

            IntPtr id_onError_Lio_galvifen_vitamio_MediaPlayer_II;

			/// <summary>
			/// Calls onError on the wrapped Java listener with three arguments and returns the
			/// boolean it gives back.
			/// </summary>
			public unsafe bool OnError (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
			{
				if (id_onError_Lio_galvifen_vitamio_MediaPlayer_II == IntPtr.Zero)
					id_onError_Lio_galvifen_vitamio_MediaPlayer_II = JNIEnv.GetMethodID (class_ref, "onError", "(Lio/galvifen/vitamio/MediaPlayer;II)Z");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// CallBooleanMethod is used because the signature ends in Z, meaning the Java
				// method returns a boolean.
				return JNIEnv.CallBooleanMethod (Handle, id_onError_Lio_galvifen_vitamio_MediaPlayer_II, __args);
			}
        }

        /// <summary>
        /// Java peer for the hardware-render-failure listener, whose callback has no arguments.
        /// </summary>
        [global::Android.Runtime.Register ("mono/io/galvifen/vitamio/MediaPlayer_OnHWRenderFailedListenerImplementor")]
        internal sealed class IOnHWRenderFailedListenerImplementor : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener
        {
            object sender;

            public IOnHWRenderFailedListenerImplementor (object sender) : base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnHWRenderFailedListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
            {
                global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
                this.sender = sender;
            }

            /// <summary>
            /// A plain EventHandler, since the callback carries no data.
            /// </summary>
            public global::System.EventHandler Handler;
            /// <summary>
            /// Raises Handler with a new, empty EventArgs when a subscriber is present.
            /// </summary>
            public void OnFailed ()
            {
                var __h = Handler;
                if (__h != null)
                    __h (sender, new global::System.EventArgs ());
            }

            /// <summary>
            /// Empty when no handler is attached.
            /// </summary>
            internal static bool __IsEmpty (global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListenerImplementor value)
            {
                return value.Handler == null;
            }

        }

        /// <java-name>
        /// io/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener
        /// </java-name>
        [global::Android.Runtime.Register("io/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener", DoNotGenerateAcw=true)]
        internal class IOnHWRenderFailedListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener
        {

            /// <summary>
            /// Identifies the OnHWRenderFailedListener interface so Validate can check incoming
            /// handles against it.
            /// </summary>
            static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener");

            IntPtr class_ref;

            public IOnHWRenderFailedListenerInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (this.Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListenerInvoker); }
            }

            public static new global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener> (handle, transfer);
            }

           static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnHWRenderFailedListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// The cached delegate takes only env and this, because onFailed has no parameters.
            /// </summary>
            static Delegate cb_onFailed;
            static Delegate GetOnFailedHandler ()
            {
                if (cb_onFailed == null)
                    cb_onFailed = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnFailed);
                return cb_onFailed;
            }

            /// <summary>
            /// Resolves the Java object to its managed listener and calls OnFailed; there are no
            /// arguments to unwrap.
            /// </summary>
            static void n_OnFailed (IntPtr jnienv, IntPtr native__this)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                __this.OnFailed ();
            }

            /// <summary>
            /// Per-instance cache for the onFailed method ID, where "()V" means no arguments and no
            /// result.
            /// </summary>
            IntPtr id_onFailed;
            /// <summary>
            /// Managed-to-Java call; it is not unsafe because no argument block is needed.
            /// </summary>
            public void OnFailed ()
            {
                if (id_onFailed == IntPtr.Zero)
                    id_onFailed = JNIEnv.GetMethodID (class_ref, "onFailed", "()V");
                // The overload without an argument array is used because onFailed takes no
                // parameters.
                JNIEnv.CallVoidMethod  (Handle, id_onFailed);
            }

        }

        /// <summary>
        /// Same layout as ErrorEventArgs, including the writable Handled flag, used for the info
        /// callback.
        /// </summary>
        public class InfoEventArgs : global::System.EventArgs
        {

            /// <summary>
            /// Handled is initialised from the caller's value and can then be changed by handlers.
            /// </summary>
            public InfoEventArgs (bool handled, global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
            {
                this.Handled = handled;
                this.p0 = p0;
                this.p1 = p1;
                this.p2 = p2;
            }

            global::IO.Galvifen.Vitamio.MediaPlayer p0;
            public global::IO.Galvifen.Vitamio.MediaPlayer P0 {
                get { return this.p0; }
            }

            int p1;
            public int P1 {
                get { return this.p1; }
            }

            int p2;
            public int P2 {
                get { return this.p2; }
            }

            /// <summary>
            /// Settable, so a subscriber can decide the value passed back as the info callback's
            /// result.
            /// </summary>
            public bool Handled { get; set; }
        }

        /// <java-name>
        /// io/galvifen/vitamio/MediaPlayer$OnInfoListener
        /// </java-name>
        [global::Android.Runtime.Register("io/galvifen/vitamio/MediaPlayer$OnInfoListener", DoNotGenerateAcw=true)]
        internal class IOnInfoListenerInvoker : global::Java.Lang.Object, global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener
        {

            /// <summary>
            /// Type-wide reference to OnInfoListener, used only to validate handles.
            /// </summary>
            static IntPtr java_class_ref = global::Android.Runtime.JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnInfoListener");

            IntPtr class_ref;

            public IOnInfoListenerInvoker (System.IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
            {
                IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (this.Handle);
                this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
                global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
            }

            protected override IntPtr ThresholdClass {
                get { return class_ref; }
            }

            protected override global::System.Type ThresholdType {
                get { return typeof (global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListenerInvoker); }
            }

            public static new global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
            {
                return global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener> (handle, transfer);
            }

           static IntPtr Validate (IntPtr handle)
            {
                if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
                    throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnInfoListener"));
                return handle;
            }

            protected override void Dispose (bool disposing)
            {
                if (this.class_ref != IntPtr.Zero)
                    global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
                this.class_ref = IntPtr.Zero;
                base.Dispose (disposing);
            }

            /// <summary>
            /// Func-typed like the error delegate, since onInfo also returns a boolean to Java.
            /// </summary>
            static Delegate cb_onInfo_Lio_galvifen_vitamio_MediaPlayer_II;
            static Delegate GetOnInfo_Lio_galvifen_vitamio_MediaPlayer_IIHandler ()
            {
                if (cb_onInfo_Lio_galvifen_vitamio_MediaPlayer_II == null)
                    cb_onInfo_Lio_galvifen_vitamio_MediaPlayer_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, int, bool>) n_OnInfo_Lio_galvifen_vitamio_MediaPlayer_II);
                return cb_onInfo_Lio_galvifen_vitamio_MediaPlayer_II;
            }

            /// <summary>
            /// Returns the managed listener's OnInfo result unchanged as the JNI boolean.
            /// </summary>
            static bool n_OnInfo_Lio_galvifen_vitamio_MediaPlayer_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
            {
                global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener> (jnienv, native__this, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                global::IO.Galvifen.Vitamio.MediaPlayer p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, global::Android.Runtime.JniHandleOwnership.DoNotTransfer);
                return __this.OnInfo (p0, p1, p2);
            }

            IntPtr id_onInfo_Lio_galvifen_vitamio_MediaPlayer_II;

			/// <summary>
			/// Calls onInfo on the wrapped Java listener with the MediaPlayer and two ints, and
			/// returns its boolean result.
			/// </summary>
			public unsafe bool OnInfo (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
			{
				if (id_onInfo_Lio_galvifen_vitamio_MediaPlayer_II == IntPtr.Zero)
					id_onInfo_Lio_galvifen_vitamio_MediaPlayer_II = JNIEnv.GetMethodID (class_ref, "onInfo", "(Lio/galvifen/vitamio/MediaPlayer;II)Z");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				// The (MediaPlayer, int, int) arguments fill a three-slot JValue block in
				// declaration order; the Z in the signature makes CallBooleanMethod the matching
				// call.
				return JNIEnv.CallBooleanMethod (Handle, id_onInfo_Lio_galvifen_vitamio_MediaPlayer_II, __args);
			}
        }
    }
}

/*
 * Exposes a Java media player class to C# through JNI, with calls flowing in both directions. C#
 * callers use the public virtual wrappers, which look up and cache a JNI method ID, pack the
 * arguments into a stack JValue array and call the Java method on Handle. Java reaches a managed
 * subclass through the static n_ callbacks. Each n_ callback is wrapped in a delegate that its
 * Get…Handler method builds once, caches, and names in a Register attribute. The callback unwraps
 * the handles and calls the same virtual wrapper, so C# overrides run. The four events sit on top
 * of the buffering and caching listener setters, with one weakly held listener object per setter.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

namespace IO.Galvifen.Vitamio {
    public partial class MediaPlayer : global::Java.Lang.Object {
        /// <summary>
        /// Each handler added here lands on the Handler delegate of a single
        /// IOnBufferingUpdateListenerImplementor, which is the one object Java actually holds as
        /// its buffering listener.
        /// </summary>
        public event EventHandler<BufferingUpdateEventArgs> BufferingUpdate {
            // EventHelper first checks weak_implementor_SetOnBufferingUpdateListener. If it holds
            // no live implementor, EventHelper builds one with
            // __CreateIOnBufferingUpdateListenerImplementor and installs it through
            // SetOnBufferingUpdateListener. Later additions reuse that implementor and only append
            // to its Handler.
            add { global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor>(ref weak_implementor_SetOnBufferingUpdateListener, __CreateIOnBufferingUpdateListenerImplementor, SetOnBufferingUpdateListener, (__h) => __h.Handler += value); }
            // The handler is taken off the implementor's Handler first. When __IsEmpty then
            // reports the implementor empty, the Java listener is cleared with
            // SetOnBufferingUpdateListener(null). Removing a handler that was never added still
            // runs the same steps.
            remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor>(ref weak_implementor_SetOnBufferingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor.__IsEmpty, (__v) => SetOnBufferingUpdateListener (null), (__h) => __h.Handler -= value); }
        }
        /// <summary>
        /// Factory passed to EventHelper; it is only invoked when no live implementor is stored,
        /// and it hands this player to the new implementor's constructor.
        /// </summary>
        global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor __CreateIOnBufferingUpdateListenerImplementor ()
        {
            return new global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListenerImplementor (this);
        }

        /// <summary>
        /// Java calls this when the Java side of a managed subclass runs
        /// setOnBufferingUpdateListener. It finds the managed wrappers for the receiver and the
        /// listener, then calls the virtual C# method, so an override in the subclass takes effect.
        /// </summary>
        static void n_SetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            // DoNotTransfer leaves the JNI reference with its caller, so this lookup neither takes
            // ownership of the handle nor releases it.
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Going through the virtual method, rather than calling Java directly, is what lets a
            // C# override see listener changes made from Java.
            __this.SetOnBufferingUpdateListener (p0);
        }

        /// <summary>
        /// CachingComplete, CachingNotAvailable and CachingSpeed all use
        /// weak_implementor_SetOnCachingUpdateListener. They therefore share one
        /// IOnCachingUpdateListenerImplementor and one Java listener, and each event touches only
        /// its own handler delegate on that object.
        /// </summary>
        public event EventHandler<CachingCompleteEventArgs> CachingComplete {
            // If CachingNotAvailable or CachingSpeed already created the shared implementor,
            // adding a handler here sets no new Java listener and only extends
            // OnCachingCompleteHandler.
            add { global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor>(ref weak_implementor_SetOnCachingUpdateListener, __CreateIOnCachingUpdateListenerImplementor, SetOnCachingUpdateListener, (__h) => __h.OnCachingCompleteHandler += value); }
            // Because the implementor is shared, whether SetOnCachingUpdateListener(null) runs is
            // decided by __IsEmpty on that shared object, not by this event's handlers alone.
            remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor>(ref weak_implementor_SetOnCachingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor.__IsEmpty, (__v) => SetOnCachingUpdateListener (null), (__h) => __h.OnCachingCompleteHandler -= value); }
        }

        /// <summary>
        /// Attaches to OnCachingNotAvailableHandler on the shared caching implementor, which is
        /// created and installed on the first add of any of the three caching events.
        /// </summary>
        public event EventHandler<CachingNotAvailableEventArgs> CachingNotAvailable {
            add { global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor>(ref weak_implementor_SetOnCachingUpdateListener, __CreateIOnCachingUpdateListenerImplementor, SetOnCachingUpdateListener, (__h) => __h.OnCachingNotAvailableHandler += value); }
            // Removal mirrors CachingComplete: the delegate is detached first, then the shared
            // implementor is tested with __IsEmpty before the Java listener is cleared.
            remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor>(ref weak_implementor_SetOnCachingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor.__IsEmpty, (__v) => SetOnCachingUpdateListener (null), (__h) => __h.OnCachingNotAvailableHandler -= value); }
        }

        /// <summary>
        /// Attaches to OnCachingSpeedHandler; the create-or-reuse step is the same one the other
        /// two caching events go through on the same weak field.
        /// </summary>
        public event EventHandler<CachingSpeedEventArgs> CachingSpeed {
            add { global::Java.Interop.EventHelper.AddEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor>(ref weak_implementor_SetOnCachingUpdateListener, __CreateIOnCachingUpdateListenerImplementor, SetOnCachingUpdateListener, (__h) => __h.OnCachingSpeedHandler += value); }
            // Removing the last CachingSpeed handler clears the Java listener only if __IsEmpty
            // also holds for the other handlers on the shared implementor.
            remove { global::Java.Interop.EventHelper.RemoveEventHandler<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor>(ref weak_implementor_SetOnCachingUpdateListener, global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor.__IsEmpty, (__v) => SetOnCachingUpdateListener (null), (__h) => __h.OnCachingSpeedHandler -= value); }
        }

        /// <summary>
        /// Returns the delegate through which Java reaches n_SetOnCachingUpdateListener…;
        /// SetOnCachingUpdateListener's Register attribute names this method. The delegate is built
        /// once and kept in a static field, so all instances reuse it and it stays reachable while
        /// Java can call it.
        /// </summary>
        static System.Delegate GetSetOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_Handler ()
        {
            // Null means the delegate has not been built yet. The Action type must match the n_
            // method's parameters: JNI environment, receiver handle and one object handle.
            if (cb_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ == null)
                cb_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_);
            return cb_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_;
        }

        /// <summary>
        /// Java calls this for setOnCachingUpdateListener on a managed subclass. Both handles are
        /// wrapped without taking ownership, and the listener is forwarded unchanged to the virtual
        /// setter.
        /// </summary>
        static void n_SetOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnCachingUpdateListener (p0);
        }

        /// <summary>
        /// Lazily creates and caches the JNI-callable delegate for n_SetOnCompletionListener…,
        /// following the same build-once pattern as the other Get…Handler methods.
        /// </summary>
        static System.Delegate GetSetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_Handler ()
        {
            // JNINativeWrapper.CreateDelegate wraps the static method so it can be handed to Java
            // as a native callback for this signature.
            if (cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ == null)
                cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_);
            return cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
        }

        /// <summary>
        /// Java calls this when the Java peer of a managed subclass gets setOnCompletionListener.
        /// It converts the receiver and listener handles to wrappers and calls the C# setter.
        /// </summary>
        static void n_SetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The listener handle is wrapped as IOnCompletionListener, matching the parameter type
            // named in the setter's JNI descriptor.
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnCompletionListener (p0);
        }

        /// <summary>
        /// Builds on first use, then returns the cached delegate for n_SetOnErrorListener…; the
        /// static field lets every MediaPlayer share one delegate.
        /// </summary>
        static System.Delegate GetSetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_Handler ()
        {
            if (cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ == null)
                cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_);
            return cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
        }

        /// <summary>
        /// Forwards a Java call to setOnErrorListener into the managed virtual method, after
        /// wrapping both the player and the error listener handles.
        /// </summary>
        static void n_SetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetObject with DoNotTransfer gives a managed view of the listener without taking
            // over the JNI reference that Java passed in.
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnErrorListener (p0);
        }

        /// <summary>
        /// Supplies the cached JNI delegate for n_SetOnHWRenderFailedListener…, creating it on the
        /// first request.
        /// </summary>
        static System.Delegate GetSetOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_Handler ()
        {
            if (cb_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ == null)
                cb_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_);
            return cb_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_;
        }

        /// <summary>
        /// Java-to-C# entry for setOnHWRenderFailedListener: it wraps the receiver and the
        /// listener, then calls the C# setter so a subclass override runs.
        /// </summary>
        static void n_SetOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            // Dispatch goes through the virtual member, so the most derived C# override receives
            // the call.
            __this.SetOnHWRenderFailedListener (p0);
        }

        /// <summary>
        /// Returns the delegate that Java invokes for setOnInfoListener on managed subclasses,
        /// building it once with CreateDelegate.
        /// </summary>
        static System.Delegate GetSetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_Handler ()
        {
            if (cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ == null)
                cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_);
            return cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
        }

        /// <summary>
        /// Wraps the receiver and the info listener from their JNI handles, without owning them,
        /// and passes the listener to the C# setter.
        /// </summary>
        static void n_SetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnInfoListener (p0);
        }

        /// <summary>
        /// Lazily builds the callback delegate for n_SetOnPreparedListener… and caches it in its
        /// static cb_ field.
        /// </summary>
        static System.Delegate GetSetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_Handler ()
        {
            if (cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ == null)
                cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_);
            return cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
        }

        /// <summary>
        /// Java invokes this for setOnPreparedListener. The receiver handle is resolved to its
        /// MediaPlayer wrapper and the listener handle to an IOnPreparedListener before the virtual
        /// call.
        /// </summary>
        static void n_SetOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnPreparedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnPreparedListener (p0);
        }

        /// <summary>
        /// Supplies, and caches on first use, the delegate for n_SetOnSeekCompleteListener… that
        /// Java calls through.
        /// </summary>
        static System.Delegate GetSetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_Handler ()
        {
            if (cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ == null)
                cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_);
            return cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
        }

        /// <summary>
        /// Turns the JNI handles for the receiver and the seek-complete listener into managed
        /// objects and forwards the call to the C# setter.
        /// </summary>
        static void n_SetOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnSeekCompleteListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnSeekCompleteListener (p0);
        }

        /// <summary>
        /// Returns the cached delegate for the timed-text listener callback, building it when the
        /// static field is still null.
        /// </summary>
        static System.Delegate GetSetOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_Handler ()
        {
            if (cb_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_ == null)
                cb_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_);
            return cb_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_;
        }

        /// <summary>
        /// Java-to-C# path for setOnTimedTextListener; the listener is wrapped as
        /// IOnTimedTextListener and passed to the virtual setter.
        /// </summary>
        static void n_SetOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnTimedTextListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnTimedTextListener (p0);
        }

        /// <summary>
        /// Builds once, then returns the delegate for n_SetOnVideoSizeChangedListener…, which has
        /// the same three-handle shape as the other listener callbacks.
        /// </summary>
        static System.Delegate GetSetOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_Handler ()
        {
            if (cb_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ == null)
                cb_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_);
            return cb_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_;
        }

        /// <summary>
        /// Forwards a Java setOnVideoSizeChangedListener call into the C# setter after wrapping the
        /// receiver and listener handles.
        /// </summary>
        static void n_SetOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener p0 = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetOnVideoSizeChangedListener (p0);
        }

        /// <summary>
        /// The delegate type here is Action&lt;IntPtr, IntPtr, float&gt;, because the Java method
        /// takes one float (descriptor F) rather than an object handle.
        /// </summary>
        static System.Delegate GetSetPlaybackSpeed_FHandler ()
        {
            // Caching in cb_setPlaybackSpeed_F means CreateDelegate runs only while the field is
            // still null.
            if (cb_setPlaybackSpeed_F == null)
                cb_setPlaybackSpeed_F = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float>) n_SetPlaybackSpeed_F);
            return cb_setPlaybackSpeed_F;
        }

        /// <summary>
        /// The float arrives as a plain value, so only the receiver needs wrapping before it is
        /// forwarded to SetPlaybackSpeed.
        /// </summary>
        static void n_SetPlaybackSpeed_F (IntPtr jnienv, IntPtr native__this, float p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetPlaybackSpeed (p0);
        }

        /// <summary>
        /// Uses Action&lt;IntPtr, IntPtr, bool&gt; to match the single boolean parameter
        /// (descriptor Z) of setScreenOnWhilePlaying.
        /// </summary>
        static System.Delegate GetSetScreenOnWhilePlaying_ZHandler ()
        {
            if (cb_setScreenOnWhilePlaying_Z == null)
                cb_setScreenOnWhilePlaying_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetScreenOnWhilePlaying_Z);
            return cb_setScreenOnWhilePlaying_Z;
        }

        /// <summary>
        /// Java-to-C# entry for setScreenOnWhilePlaying; the bool is passed straight through after
        /// the receiver is wrapped.
        /// </summary>
        static void n_SetScreenOnWhilePlaying_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetScreenOnWhilePlaying (p0);
        }

        /// <summary>
        /// Provides the cached delegate for n_SetSurface…; the third parameter is an IntPtr because
        /// the Surface arrives as an object handle.
        /// </summary>
        static System.Delegate GetSetSurface_Landroid_view_Surface_Handler ()
        {
            if (cb_setSurface_Landroid_view_Surface_ == null)
                cb_setSurface_Landroid_view_Surface_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSurface_Landroid_view_Surface_);
            return cb_setSurface_Landroid_view_Surface_;
        }

        /// <summary>
        /// Java calls this for setSurface on a managed subclass. The receiver is wrapped, then the
        /// Surface is wrapped, before the C# setter runs.
        /// </summary>
        static void n_SetSurface_Landroid_view_Surface_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Surface handle is wrapped as Android.Views.Surface without taking ownership, so
            // the caller's reference stays valid and is not released here.
            global::Android.Views.Surface p0 = global::Java.Lang.Object.GetObject<global::Android.Views.Surface> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetSurface (p0);
        }

        /// <summary>
        /// Returns the delegate for the string-taking callback, creating it on the first request; a
        /// Java String arrives as an object handle.
        /// </summary>
        static System.Delegate GetSetTimedTextEncoding_Ljava_lang_String_Handler ()
        {
            if (cb_setTimedTextEncoding_Ljava_lang_String_ == null)
                cb_setTimedTextEncoding_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTimedTextEncoding_Ljava_lang_String_);
            return cb_setTimedTextEncoding_Ljava_lang_String_;
        }

        /// <summary>
        /// Java-to-C# path for setTimedTextEncoding: the Java string is read into a .NET string
        /// before the call is forwarded.
        /// </summary>
        static void n_SetTimedTextEncoding_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // JNIEnv.GetString produces a managed string from the Java String; DoNotTransfer
            // leaves the caller's reference alone rather than deleting it.
            string p0 = Android.Runtime.JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetTimedTextEncoding (p0);
        }

        /// <summary>
        /// Supplies the cached delegate for setTimedTextShown, whose single parameter is a boolean.
        /// </summary>
        static System.Delegate GetSetTimedTextShown_ZHandler ()
        {
            if (cb_setTimedTextShown_Z == null)
                cb_setTimedTextShown_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetTimedTextShown_Z);
            return cb_setTimedTextShown_Z;
        }

        /// <summary>
        /// Wraps the receiver and forwards the boolean to SetTimedTextShown, where a C# override
        /// may intercept it.
        /// </summary>
        static void n_SetTimedTextShown_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetTimedTextShown (p0);
        }

        /// <summary>
        /// Lazily builds and caches the delegate for the setUseCache callback, which takes one
        /// boolean.
        /// </summary>
        static System.Delegate GetSetUseCache_ZHandler ()
        {
            if (cb_setUseCache_Z == null)
                cb_setUseCache_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetUseCache_Z);
            return cb_setUseCache_Z;
        }

        /// <summary>
        /// Java-to-C# entry for setUseCache; the bool needs no conversion, only the receiver is
        /// resolved.
        /// </summary>
        static void n_SetUseCache_Z (IntPtr jnienv, IntPtr native__this, bool p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetUseCache (p0);
        }

        /// <summary>
        /// Delegate type Action&lt;IntPtr, IntPtr, int&gt; matches the single int parameter
        /// (descriptor I) of setVideoChroma.
        /// </summary>
        static System.Delegate GetSetVideoChroma_IHandler ()
        {
            if (cb_setVideoChroma_I == null)
                cb_setVideoChroma_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVideoChroma_I);
            return cb_setVideoChroma_I;
        }

        /// <summary>
        /// Forwards a Java setVideoChroma call, passing the int through unchanged to the virtual C#
        /// method.
        /// </summary>
        static void n_SetVideoChroma_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetVideoChroma (p0);
        }

        /// <summary>
        /// Builds on first use, then returns the delegate for setVideoQuality, which also takes one
        /// int.
        /// </summary>
        static System.Delegate GetSetVideoQuality_IHandler ()
        {
            if (cb_setVideoQuality_I == null)
                cb_setVideoQuality_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetVideoQuality_I);
            return cb_setVideoQuality_I;
        }

        /// <summary>
        /// Wraps the receiver and passes the int to SetVideoQuality so a subclass override runs.
        /// </summary>
        static void n_SetVideoQuality_I (IntPtr jnienv, IntPtr native__this, int p0)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetVideoQuality (p0);
        }

        /// <summary>
        /// Action&lt;IntPtr, IntPtr, float, float&gt; matches the two float parameters of setVolume
        /// (descriptor FF).
        /// </summary>
        static System.Delegate GetSetVolume_FFHandler ()
        {
            if (cb_setVolume_FF == null)
                cb_setVolume_FF = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, float, float>) n_SetVolume_FF);
            return cb_setVolume_FF;
        }

        /// <summary>
        /// Both floats are forwarded in the order Java passed them, p0 then p1, to SetVolume.
        /// </summary>
        static void n_SetVolume_FF (IntPtr jnienv, IntPtr native__this, float p0, float p1)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetVolume (p0, p1);
        }

        /// <summary>
        /// The delegate takes one handle and one int, matching setWakeMode's Context-then-int
        /// descriptor.
        /// </summary>
        static System.Delegate GetSetWakeMode_Landroid_content_Context_IHandler ()
        {
            if (cb_setWakeMode_Landroid_content_Context_I == null)
                cb_setWakeMode_Landroid_content_Context_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_SetWakeMode_Landroid_content_Context_I);
            return cb_setWakeMode_Landroid_content_Context_I;
        }

        /// <summary>
        /// Java-to-C# path for setWakeMode. The Context handle is wrapped, while the int mode is
        /// passed through as it is.
        /// </summary>
        static void n_SetWakeMode_Landroid_content_Context_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Context is wrapped as Android.Content.Context with DoNotTransfer, so the
            // reference Java passed in is not released here.
            global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
            __this.SetWakeMode (p0, p1);
        }

        /// <summary>
        /// Start takes no arguments, so its delegate is just Action&lt;IntPtr, IntPtr&gt;: JNI
        /// environment plus receiver.
        /// </summary>
        static System.Delegate GetStartHandler ()
        {
            if (cb_start == null)
                cb_start = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Start);
            return cb_start;
        }

        /// <summary>
        /// Java calls this when start runs on the Java peer of a managed subclass; it resolves the
        /// wrapper and calls the virtual Start.
        /// </summary>
        static void n_Start (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Start ();
        }

        /// <summary>
        /// Binds Start to the Java method start with descriptor ()V, meaning no parameters and no
        /// return value. It names GetStartHandler for the direction from Java back to C#.
        /// </summary>
        [global::Android.Runtime.Register ("start", "()V", "GetStartHandler")]
        public virtual void Start ()
        {
            // The method ID is resolved once against class_ref and kept in id_start; IntPtr.Zero
            // marks it as not yet looked up.
            if (id_start == IntPtr.Zero)
                id_start = JNIEnv.GetMethodID (class_ref, "start", "()V");
            try {
    
                // An exact ThresholdType instance is a plain wrapper, so a normal virtual JNI call
                // is correct. For a C# subclass, a virtual call would reach the subclass's Java
                // override, which calls n_Start and this method again. The nonvirtual call on
                // ThresholdClass runs the base Java implementation instead, and its method ID is
                // looked up on every such call.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_start);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "start", "()V"));
            } finally {
            }
        }

        /// <summary>
        /// Builds the delegate for n_Stop once and caches it in cb_stop; like Start, it carries
        /// only the environment and receiver.
        /// </summary>
        static System.Delegate GetStopHandler ()
        {
            if (cb_stop == null)
                cb_stop = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Stop);
            return cb_stop;
        }

        /// <summary>
        /// Entry from Java for stop on a managed subclass, forwarding to the virtual Stop.
        /// </summary>
        static void n_Stop (IntPtr jnienv, IntPtr native__this)
        {
            global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Stop ();
        }

        /// <summary>
        /// Same dispatch as Start, for the Java method stop with descriptor ()V, and named
        /// GetStopHandler for the reverse direction.
        /// </summary>
        [global::Android.Runtime.Register ("stop", "()V", "GetStopHandler")]
        public virtual void Stop ()
        {
            // id_stop is resolved against class_ref only once; later calls reuse the cached ID.
            if (id_stop == IntPtr.Zero)
                id_stop = JNIEnv.GetMethodID (class_ref, "stop", "()V");
            try {
    
                // The subclass branch resolves stop on ThresholdClass each time instead of using
                // id_stop, because id_stop was looked up against class_ref.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod  (Handle, id_stop);
                else
                    JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "stop", "()V"));
            } finally {
            }
        }

        /// <summary>
        /// Factory shared by all three caching events. It runs only when
        /// weak_implementor_SetOnCachingUpdateListener holds no live implementor, and the object it
        /// returns then carries all three caching handler delegates.
        /// </summary>
        global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor __CreateIOnCachingUpdateListenerImplementor ()
        {
            return new global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListenerImplementor (this);
        }

        /// <summary>
        /// Passes a buffering listener to Java. The BufferingUpdate event also calls this, with its
        /// implementor on the first add and with null once empty, so direct calls and the event
        /// drive the same Java setter.
        /// </summary>
        [Register ("setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V", "GetSetOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_Handler")]
        public unsafe virtual void SetOnBufferingUpdateListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnBufferingUpdateListener p0)
        {
            // The descriptor spells the nested Java interface with $ and ends in V for void; it
            // must match the Java method exactly for the lookup to find it.
            if (id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ == IntPtr.Zero)
                id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_ = JNIEnv.GetMethodID (class_ref, "setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V");
            try {
                // stackalloc reserves one JValue slot on the stack, matching the single parameter
                // in the descriptor. It is released when the method returns, so it is valid only
                // for this call.
                JValue* __args = stackalloc JValue [1];
                // JValue built from the listener carries its JNI handle into the call.
                __args [0] = new JValue (p0);
                // ThresholdType check as in Start: a subclass instance gets the nonvirtual call,
                // so the Java override cannot loop back into this method.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnBufferingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener;)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Java setter behind all three caching events; the first add to any of them and the last
        /// removal from the shared implementor both pass through here.
        /// </summary>
        [Register ("setOnCachingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener;)V", "GetSetOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_Handler")]
        public unsafe virtual void SetOnCachingUpdateListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnCachingUpdateListener p0)
        {
            // Cached in its own id_ field, resolved once against class_ref with the nested
            // OnCachingUpdateListener descriptor.
            if (id_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ == IntPtr.Zero)
                id_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_ = JNIEnv.GetMethodID (class_ref, "setOnCachingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnCachingUpdateListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener;)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Descriptor (L…$OnCompletionListener;)V: one object argument of the nested listener type
        /// and no return value. The JValue array therefore has one slot.
        /// </summary>
        [Register ("setOnCompletionListener", "(Lio/galvifen/vitamio/MediaPlayer$OnCompletionListener;)V", "GetSetOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_Handler")]
        public unsafe virtual void SetOnCompletionListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnCompletionListener p0)
        {
            // Looked up once and cached; the subclass branch below does a fresh lookup on
            // ThresholdClass on every call.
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

        /// <summary>
        /// Hands an error listener to Java, using the same one-slot JValue packing and threshold
        /// dispatch as the other listener setters.
        /// </summary>
        [Register ("setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V", "GetSetOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_Handler")]
        public unsafe virtual void SetOnErrorListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnErrorListener p0)
        {
            if (id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ == IntPtr.Zero)
                id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_ = JNIEnv.GetMethodID (class_ref, "setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // A plain wrapper instance gets a virtual call with the cached ID; a C# subclass
                // gets a nonvirtual call to the ThresholdClass method.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnErrorListener", "(Lio/galvifen/vitamio/MediaPlayer$OnErrorListener;)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Installs the listener for hardware render failures; the argument is the listener's JNI
        /// handle, packed into one JValue.
        /// </summary>
        [Register ("setOnHWRenderFailedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener;)V", "GetSetOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_Handler")]
        public unsafe virtual void SetOnHWRenderFailedListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnHWRenderFailedListener p0)
        {
            if (id_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ == IntPtr.Zero)
                id_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_ = JNIEnv.GetMethodID (class_ref, "setOnHWRenderFailedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnHWRenderFailedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener;)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Passes an info listener to Java; its Register attribute links back to
        /// GetSetOnInfoListener…Handler for calls coming from Java.
        /// </summary>
        [Register ("setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V", "GetSetOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_Handler")]
        public unsafe virtual void SetOnInfoListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnInfoListener p0)
        {
            if (id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ == IntPtr.Zero)
                id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_ = JNIEnv.GetMethodID (class_ref, "setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                // The listener object is turned into a JValue holding its handle; the array length
                // matches the single L…; entry in the descriptor.
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnInfoListener", "(Lio/galvifen/vitamio/MediaPlayer$OnInfoListener;)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Sets the prepared listener on the Java object, with the ID cached in
        /// id_setOnPreparedListener… after the first lookup.
        /// </summary>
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

        /// <summary>
        /// Sets the seek-complete listener, with the same lookup, one-slot argument packing and
        /// threshold dispatch as the other listener setters.
        /// </summary>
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

        /// <summary>
        /// Passes a timed-text listener to Java; the descriptor names the nested
        /// OnTimedTextListener interface.
        /// </summary>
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

        /// <summary>
        /// Installs the video-size-changed listener on the Java object through a single object
        /// argument.
        /// </summary>
        [Register ("setOnVideoSizeChangedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener;)V", "GetSetOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_Handler")]
        public unsafe virtual void SetOnVideoSizeChangedListener (global::IO.Galvifen.Vitamio.MediaPlayer.IOnVideoSizeChangedListener p0)
        {
            if (id_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ == IntPtr.Zero)
                id_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_ = JNIEnv.GetMethodID (class_ref, "setOnVideoSizeChangedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setOnVideoSizeChangedListener", "(Lio/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener;)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Descriptor (F)V: one float, no return value. new JValue(p0) stores the float as a JNI
        /// float without any handle conversion.
        /// </summary>
        [Register ("setPlaybackSpeed", "(F)V", "GetSetPlaybackSpeed_FHandler")]
        public unsafe virtual void SetPlaybackSpeed (float p0)
        {
            if (id_setPlaybackSpeed_F == IntPtr.Zero)
                id_setPlaybackSpeed_F = JNIEnv.GetMethodID (class_ref, "setPlaybackSpeed", "(F)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                // A subclass instance takes the nonvirtual branch so that Java's setPlaybackSpeed
                // override does not call back into this method.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setPlaybackSpeed_F, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setPlaybackSpeed", "(F)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Descriptor (Z)V: one boolean. The C# bool is stored in the JValue as a JNI boolean.
        /// </summary>
        [Register ("setScreenOnWhilePlaying", "(Z)V", "GetSetScreenOnWhilePlaying_ZHandler")]
        public unsafe virtual void SetScreenOnWhilePlaying (bool p0)
        {
            if (id_setScreenOnWhilePlaying_Z == IntPtr.Zero)
                id_setScreenOnWhilePlaying_Z = JNIEnv.GetMethodID (class_ref, "setScreenOnWhilePlaying", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setScreenOnWhilePlaying_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setScreenOnWhilePlaying", "(Z)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Descriptor (Landroid/view/Surface;)V: one Surface object. The JValue carries the
        /// Surface's JNI handle into the call.
        /// </summary>
        [Register ("setSurface", "(Landroid/view/Surface;)V", "GetSetSurface_Landroid_view_Surface_Handler")]
        public unsafe virtual void SetSurface (global::Android.Views.Surface p0)
        {
            if (id_setSurface_Landroid_view_Surface_ == IntPtr.Zero)
                id_setSurface_Landroid_view_Surface_ = JNIEnv.GetMethodID (class_ref, "setSurface", "(Landroid/view/Surface;)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setSurface_Landroid_view_Surface_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setSurface", "(Landroid/view/Surface;)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Descriptor (Ljava/lang/String;)V. Unlike the other setters, the .NET string must first
        /// become a Java string, which creates a local reference that this method owns.
        /// </summary>
        [Register ("setTimedTextEncoding", "(Ljava/lang/String;)V", "GetSetTimedTextEncoding_Ljava_lang_String_Handler")]
        public unsafe virtual void SetTimedTextEncoding (string p0)
        {
            // The method ID is resolved before the Java string is created, so a failing lookup
            // leaves no local reference behind.
            if (id_setTimedTextEncoding_Ljava_lang_String_ == IntPtr.Zero)
                id_setTimedTextEncoding_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setTimedTextEncoding", "(Ljava/lang/String;)V");
            // JNIEnv.NewString creates the Java String whose handle goes into the argument slot;
            // it must outlive the JNI call below.
            IntPtr native_p0 = JNIEnv.NewString (p0);
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (native_p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setTimedTextEncoding_Ljava_lang_String_, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimedTextEncoding", "(Ljava/lang/String;)V"), __args);
            } finally {
                // Deleting the local reference in finally frees it whether the Java call returns
                // normally or throws.
                JNIEnv.DeleteLocalRef (native_p0);
            }
        }

        /// <summary>
        /// Descriptor (Z)V: one boolean, packed into a single JValue like SetScreenOnWhilePlaying.
        /// </summary>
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

        /// <summary>
        /// Passes one boolean to setUseCache through the usual cached-ID and threshold dispatch.
        /// </summary>
        [Register ("setUseCache", "(Z)V", "GetSetUseCache_ZHandler")]
        public unsafe virtual void SetUseCache (bool p0)
        {
            if (id_setUseCache_Z == IntPtr.Zero)
                id_setUseCache_Z = JNIEnv.GetMethodID (class_ref, "setUseCache", "(Z)V");
            try {
                JValue* __args = stackalloc JValue [1];
                __args [0] = new JValue (p0);
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setUseCache_Z, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setUseCache", "(Z)V"), __args);
            } finally {
            }
        }

        /// <summary>
        /// Descriptor (I)V: one int, stored unchanged in the JValue slot and passed to
        /// setVideoChroma.
        /// </summary>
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

        /// <summary>
        /// Passes one int to setVideoQuality, with the method ID cached in id_setVideoQuality_I.
        /// </summary>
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

        /// <summary>
        /// Descriptor (FF)V: two floats, so two JValue slots are reserved.
        /// </summary>
        [Register ("setVolume", "(FF)V", "GetSetVolume_FFHandler")]
        public unsafe virtual void SetVolume (float p0, float p1)
        {
            if (id_setVolume_FF == IntPtr.Zero)
                id_setVolume_FF = JNIEnv.GetMethodID (class_ref, "setVolume", "(FF)V");
            try {
                // Slot order must follow the descriptor: p0 goes in slot 0 and p1 in slot 1, and
                // swapping them would swap the values Java sees.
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

        /// <summary>
        /// Descriptor (Landroid/content/Context;I)V: a Context object followed by an int. Two slots
        /// are packed in that order.
        /// </summary>
        [Register ("setWakeMode", "(Landroid/content/Context;I)V", "GetSetWakeMode_Landroid_content_Context_IHandler")]
        public unsafe virtual void SetWakeMode (global::Android.Content.Context p0, int p1)
        {
            if (id_setWakeMode_Landroid_content_Context_I == IntPtr.Zero)
                id_setWakeMode_Landroid_content_Context_I = JNIEnv.GetMethodID (class_ref, "setWakeMode", "(Landroid/content/Context;I)V");
            try {
                JValue* __args = stackalloc JValue [2];
                __args [0] = new JValue (p0);
                __args [1] = new JValue (p1);
                // Same threshold test as every wrapper here. Only exact ThresholdType instances
                // use the cached id_setWakeMode… for a virtual call.
                if (GetType () == ThresholdType)
                    JNIEnv.CallVoidMethod (Handle, id_setWakeMode_Landroid_content_Context_I, __args);
                else
                    JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setWakeMode", "(Landroid/content/Context;I)V"), __args);
            } finally {
            }
        }
    }
}

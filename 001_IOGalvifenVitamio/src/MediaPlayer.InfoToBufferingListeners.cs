/*
 * Connects the Java media player's listener callbacks and its track-info class to .NET. Each
 * listener can have two adapters. An Invoker wraps a Java object that implements the interface so
 * managed code can call it through JNI. An Implementor is a Java-visible object that turns each
 * callback into a .NET EventHandler call with a matching EventArgs class. Calls from Java enter
 * through static n_ methods, which find the managed peer and call its interface method; on an
 * Implementor that raises the handler with the stored sender. Invokers hold a global class
 * reference from construction until Dispose and cache method IDs on first use.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.Graphics;
using Android.Content;
using Android.App;
using Android.Views;

namespace IO.Galvifen.Vitamio {
	public partial class MediaPlayer : Java.Lang.Object {
		/// <summary>
		/// Register binds this type to the named Java class, so the peer made in the constructor is
		/// an instance of that class and its callbacks are routed to the methods below.
		/// </summary>
		[Register ("mono/io/galvifen/vitamio/MediaPlayer_OnInfoListenerImplementor")]
		internal sealed class IOnInfoListenerImplementor : Java.Lang.Object, IOnInfoListener
		{
			/// <summary>
			/// Passed as the sender on every handler call; fixed when the object is built.
			/// </summary>
			object sender;

			/// <summary>
			/// StartCreateInstance runs the Java class's no-argument constructor and hands its
			/// local reference to the base with TransferLocalRef. FinishCreateInstance must then
			/// run against Handle to complete the pairing before the sender is stored.
			/// </summary>
			public IOnInfoListenerImplementor (object sender)
				: base (
					Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnInfoListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef)
			{
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}
			
#pragma warning disable 0649
			/// <summary>
			/// A multicast delegate that the owning code attaches to; null means there is no
			/// subscriber, which is what __IsEmpty tests.
			/// </summary>
			public EventHandler<InfoEventArgs> Handler;
#pragma warning restore 0649
			
			/// <summary>
			/// The boolean goes back to the Java caller. With no handler it returns false (default
			/// of bool). Otherwise every attached handler runs in turn, and the result is the
			/// Handled value read afterwards, so a subscriber decides the answer by setting
			/// Handled.
			/// </summary>
			public bool OnInfo (IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
			{
				// Reading the field once into a local means a handler removed on another thread
				// between the null test and the call cannot cause a null dereference.
				var __h = Handler;
				if (__h == null)
					return default (bool);
		
				// The leading true is passed to InfoEventArgs as it stands. The method only reads
				// Handled back after the handlers have run.
				var __e = new InfoEventArgs (true, p0, p1, p2);
				__h (sender, __e);
				return __e.Handled;
			}
			
			/// <summary>
			/// True only while no delegate is attached, meaning the peer would forward callbacks to
			/// nobody.
			/// </summary>
			internal static bool __IsEmpty (IOnInfoListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
		/// <summary>
		/// DoNotGenerateAcw stops a Java wrapper class from being generated, because this type
		/// binds to an existing Java interface. It gives managed code a way to call a Java object
		/// that implements the prepared listener.
		/// </summary>
		[Register ("io/galvifen/vitamio/MediaPlayer$OnPreparedListener", DoNotGenerateAcw=true)]
		internal class IOnPreparedListenerInvoker : Java.Lang.Object, IOnPreparedListener {

			/// <summary>
			/// Found once, when the type is initialized, and shared by all instances. Validate uses
			/// it only for the instance-of check.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnPreparedListener");

			/// <summary>
			/// A global reference to the wrapped object's own runtime class, which may be a
			/// subclass of the interface. Method IDs are looked up against it. This instance owns
			/// it until Dispose.
			/// </summary>
			IntPtr class_ref;

			/// <summary>
			/// Returns the managed peer for the handle, letting the runtime reuse an existing one
			/// or create one according to transfer.
			/// </summary>
			public static IOnPreparedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
                return Java.Lang.Object.GetObject<IOnPreparedListener>(handle, transfer);
			}

			/// <summary>
			/// Validate is evaluated as the base constructor's argument. A handle of the wrong type
			/// therefore throws InvalidCastException before the base takes ownership or any class
			/// reference is made.
			/// </summary>
			public IOnPreparedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// A JNI local reference is valid only until the current native frame returns. The
				// class is promoted to a global reference for the object's lifetime, and the local
				// one is freed at once so it does not pile up.
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// The message names the actual Java class of the handle next to the expected
				// interface name, which helps trace which object was passed in wrongly.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnPreparedListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference at most once. The zero test plus the reset make a
			/// repeated Dispose skip it, and the base then releases the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			/// <summary>
			/// Points base-class lookups at the same runtime class that the cached method ID was
			/// resolved against.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IOnPreparedListenerInvoker); }
			}

			/// <summary>
			/// One marshaling delegate is shared by every instance and built on first request.
			/// </summary>
			static Delegate cb_onPrepared_Lio_galvifen_vitamio_MediaPlayer_;
#pragma warning disable 0169
			/// <summary>
			/// Wraps n_OnPrepared_… with JNINativeWrapper.CreateDelegate the first time it is asked
			/// for and keeps it in the static field. Every later request then gets the same
			/// delegate, which stays reachable for as long as native code may call it.
			/// </summary>
			static Delegate GetOnPrepared_Lio_galvifen_vitamio_MediaPlayer_Handler ()
			{
				if (cb_onPrepared_Lio_galvifen_vitamio_MediaPlayer_ == null)
					cb_onPrepared_Lio_galvifen_vitamio_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPrepared_Lio_galvifen_vitamio_MediaPlayer_);
				return cb_onPrepared_Lio_galvifen_vitamio_MediaPlayer_;
			}

			/// <summary>
			/// Entry point for calls from Java. Managed code owns neither the this reference nor
			/// the argument reference, hence DoNotTransfer. The peer for native__this is resolved
			/// as the interface and its OnPrepared runs; when that peer is the implementor below,
			/// this raises its Handler.
			/// </summary>
			static void n_OnPrepared_Lio_galvifen_vitamio_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IOnPreparedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnPrepared (p0);
			}
#pragma warning restore 0169

			IntPtr id_onPrepared_Lio_galvifen_vitamio_MediaPlayer_;
			/// <summary>
			/// Managed-to-Java direction. The method ID is resolved once per instance against
			/// class_ref, then reused. The single argument is placed in a one-slot stack-allocated
			/// JValue array that lives only for this call.
			/// </summary>
			public unsafe void OnPrepared (global::IO.Galvifen.Vitamio.MediaPlayer p0)
			{
				if (id_onPrepared_Lio_galvifen_vitamio_MediaPlayer_ == IntPtr.Zero)
					id_onPrepared_Lio_galvifen_vitamio_MediaPlayer_ = JNIEnv.GetMethodID (class_ref, "onPrepared", "(Lio/galvifen/vitamio/MediaPlayer;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onPrepared_Lio_galvifen_vitamio_MediaPlayer_, __args);
			}

		}

		/// <summary>
		/// A read-only carrier for the player instance reported by the callback, exposed as P0.
		/// </summary>
		public class PreparedEventArgs : EventArgs {

			public PreparedEventArgs (IO.Galvifen.Vitamio.MediaPlayer p0)
			{
				this.p0 = p0;
			}

			IO.Galvifen.Vitamio.MediaPlayer p0;
			public IO.Galvifen.Vitamio.MediaPlayer P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Same construction and sender handling as the info implementor. The callback here is
		/// void, so there is no Handled value to hand back to Java.
		/// </summary>
		[Register ("mono/io/galvifen/vitamio/MediaPlayer_OnPreparedListenerImplementor")]
		internal sealed class IOnPreparedListenerImplementor : Java.Lang.Object, IOnPreparedListener
		{
			object sender;

			public IOnPreparedListenerImplementor (object sender)
				: base (
					Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnPreparedListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef)
			{
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}
			
#pragma warning disable 0649
			public EventHandler<PreparedEventArgs> Handler;
#pragma warning restore 0649
			
			/// <summary>
			/// Does nothing when no handler is attached. The local copy guards against a handler
			/// being removed concurrently, as in OnInfo.
			/// </summary>
			public void OnPrepared (IO.Galvifen.Vitamio.MediaPlayer p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new PreparedEventArgs (p0));
			}
			
			/// <summary>
			/// True while no delegate is attached.
			/// </summary>
			internal static bool __IsEmpty (IOnPreparedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Follows the prepared invoker step for step, bound to the seek-complete interface and its
		/// onSeekComplete method.
		/// </summary>
		[Register ("io/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener", DoNotGenerateAcw=true)]
		internal class IOnSeekCompleteListenerInvoker : Java.Lang.Object, IOnSeekCompleteListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener");

			IntPtr class_ref;

			public static IOnSeekCompleteListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
                return Java.Lang.Object.GetObject<IOnSeekCompleteListener>(handle, transfer);
			}

			/// <summary>
			/// Checks the handle's type before the base constructor runs, then keeps a global
			/// reference to its runtime class.
			/// </summary>
			public IOnSeekCompleteListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnSeekCompleteListener"));
				return handle;
			}

			/// <summary>
			/// The zero test and reset keep a second Dispose from freeing the class reference
			/// twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IOnSeekCompleteListenerInvoker); }
			}

			static Delegate cb_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the wrapped callback delegate once and caches it in the static field.
			/// </summary>
			static Delegate GetOnSeekComplete_Lio_galvifen_vitamio_MediaPlayer_Handler ()
			{
				if (cb_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ == null)
					cb_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSeekComplete_Lio_galvifen_vitamio_MediaPlayer_);
				return cb_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_;
			}

			/// <summary>
			/// Resolves both references without taking ownership of them, then calls OnSeekComplete
			/// on the managed peer.
			/// </summary>
			static void n_OnSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IOnSeekCompleteListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnSeekComplete (p0);
			}
#pragma warning restore 0169

			IntPtr id_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_;
			/// <summary>
			/// Looks the method ID up lazily per instance and passes the player in a one-slot
			/// argument array.
			/// </summary>
			public unsafe void OnSeekComplete (global::IO.Galvifen.Vitamio.MediaPlayer p0)
			{
				if (id_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ == IntPtr.Zero)
					id_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_ = JNIEnv.GetMethodID (class_ref, "onSeekComplete", "(Lio/galvifen/vitamio/MediaPlayer;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				JNIEnv.CallVoidMethod  (Handle, id_onSeekComplete_Lio_galvifen_vitamio_MediaPlayer_, __args);
			}

		}

		/// <summary>
		/// Holds the player from the seek-complete callback as P0.
		/// </summary>
		public class SeekCompleteEventArgs : EventArgs {

			public SeekCompleteEventArgs (IO.Galvifen.Vitamio.MediaPlayer p0)
			{
				this.p0 = p0;
			}

			IO.Galvifen.Vitamio.MediaPlayer p0;
			public IO.Galvifen.Vitamio.MediaPlayer P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Forwards onSeekComplete to Handler with the stored sender.
		/// </summary>
		[Register ("mono/io/galvifen/vitamio/MediaPlayer_OnSeekCompleteListenerImplementor")]
		internal sealed class IOnSeekCompleteListenerImplementor : Java.Lang.Object, IOnSeekCompleteListener
		{
			object sender;

			public IOnSeekCompleteListenerImplementor (object sender)
				: base (
					Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnSeekCompleteListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef)
			{
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}
			
#pragma warning disable 0649
			public EventHandler<SeekCompleteEventArgs> Handler;
#pragma warning restore 0649
			
			/// <summary>
			/// A null Handler makes the call a no-op.
			/// </summary>
			public void OnSeekComplete (IO.Galvifen.Vitamio.MediaPlayer p0)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new SeekCompleteEventArgs (p0));
			}
			
			/// <summary>
			/// True while no delegate is attached.
			/// </summary>
			internal static bool __IsEmpty (IOnSeekCompleteListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		/// <summary>
		/// Unlike the other listeners, this interface has two methods, so the invoker keeps a
		/// separate cached delegate and method ID for each.
		/// </summary>
		[Register ("io/galvifen/vitamio/MediaPlayer$OnTimedTextListener", DoNotGenerateAcw=true)]
		internal class IOnTimedTextListenerInvoker : Java.Lang.Object, IOnTimedTextListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnTimedTextListener");

			IntPtr class_ref;

			public static IOnTimedTextListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
                return Java.Lang.Object.GetObject<IOnTimedTextListener>(handle, transfer);
			}

			public IOnTimedTextListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static IntPtr Validate (IntPtr handle)
			{
				// The expected name in the message is the timed-text listener interface.
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnTimedTextListener"));
				return handle;
			}

			/// <summary>
			/// Frees the global class reference once, then lets the base release the object handle.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IOnTimedTextListenerInvoker); }
			}

			static Delegate cb_onTimedText_Ljava_lang_String_;
#pragma warning disable 0169
			/// <summary>
			/// Builds the wrapped delegate for the string callback on first request and keeps it.
			/// </summary>
			static Delegate GetOnTimedText_Ljava_lang_String_Handler ()
			{
				if (cb_onTimedText_Ljava_lang_String_ == null)
					cb_onTimedText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTimedText_Ljava_lang_String_);
				return cb_onTimedText_Ljava_lang_String_;
			}

			/// <summary>
			/// GetString turns the Java string into a managed string before the peer's OnTimedText
			/// is called, so the handler never sees a JNI reference.
			/// </summary>
			static void n_OnTimedText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				var __this = Java.Lang.Object.GetObject<IOnTimedTextListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnTimedText (p0);
			}
#pragma warning restore 0169

			IntPtr id_onTimedText_Ljava_lang_String_;
			/// <summary>
			/// NewString creates a Java string as a local reference, and it is deleted right after
			/// the call. Without that, repeated calls inside one long native frame would keep
			/// filling the JNI local-reference table.
			/// </summary>
			public unsafe void OnTimedText (string p0)
			{
				if (id_onTimedText_Ljava_lang_String_ == IntPtr.Zero)
					id_onTimedText_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "onTimedText", "(Ljava/lang/String;)V");
				IntPtr native_p0 = JNIEnv.NewString (p0);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				JNIEnv.CallVoidMethod  (Handle, id_onTimedText_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_p0);
			}

			static Delegate cb_onTimedTextUpdate_arrayBII;
#pragma warning disable 0169
			/// <summary>
			/// Same lazy caching, for the callback that carries a byte array and two ints.
			/// </summary>
			static Delegate GetOnTimedTextUpdate_arrayBIIHandler ()
			{
				if (cb_onTimedTextUpdate_arrayBII == null)
					cb_onTimedTextUpdate_arrayBII = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnTimedTextUpdate_arrayBII);
				return cb_onTimedTextUpdate_arrayBII;
			}

			/// <summary>
			/// GetArray copies the Java byte array into a new managed array. After the handler
			/// returns, CopyArray writes the managed contents back, so edits made in managed code
			/// reach the Java array. If the peer is the implementor, TimedTextUpdateEventArgs.P0 is
			/// this same array, so changes a handler makes to its bytes are copied back.
			/// </summary>
			static void n_OnTimedTextUpdate_arrayBII (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				var __this = Java.Lang.Object.GetObject<IOnTimedTextListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
				__this.OnTimedTextUpdate (p0, p1, p2);
				// The copy-back is skipped when no managed array was obtained.
				if (p0 != null)
					JNIEnv.CopyArray (p0, native_p0);
			}
#pragma warning restore 0169

			IntPtr id_onTimedTextUpdate_arrayBII;
			/// <summary>
			/// The reverse direction. NewArray copies p0 into a new Java array, Java runs, and then
			/// CopyArray pulls any Java-side changes back into p0. For example, if Java overwrites
			/// byte 0, the caller sees the new byte 0 in p0 afterwards. The local reference is
			/// deleted only after that copy.
			/// </summary>
			public unsafe void OnTimedTextUpdate (byte[] p0, int p1, int p2)
			{
				if (id_onTimedTextUpdate_arrayBII == IntPtr.Zero)
					id_onTimedTextUpdate_arrayBII = JNIEnv.GetMethodID (class_ref, "onTimedTextUpdate", "([BII)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (JNIEnv.NewArray (p0));
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_onTimedTextUpdate_arrayBII, __args);
				if (p0 != null) {
					JNIEnv.CopyArray (__args [0].l, p0);
					JNIEnv.DeleteLocalRef (__args [0].l);
				}
			}

		}

		/// <summary>
		/// Carries the text delivered by the string callback as P0.
		/// </summary>
		public class TimedTextEventArgs : EventArgs {

			public TimedTextEventArgs (string p0)
			{
				this.p0 = p0;
			}

			string p0;
			public string P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Carries the byte array and both ints from the update callback unchanged, as P0, P1 and
		/// P2.
		/// </summary>
		public class TimedTextUpdateEventArgs : EventArgs {

			public TimedTextUpdateEventArgs (byte[] p0, int p1, int p2)
			{
				// This stores the array reference itself rather than a copy, so the handler and
				// the Java-to-managed bridge share the same contents.
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			byte[] p0;
			public byte[] P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}

			int p2;
			public int P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Holds one delegate per interface method, so subscribers can listen to either callback on
		/// its own.
		/// </summary>
		[Register ("mono/io/galvifen/vitamio/MediaPlayer_OnTimedTextListenerImplementor")]
		internal sealed class IOnTimedTextListenerImplementor : Java.Lang.Object, IOnTimedTextListener
		{
			object sender;

			public IOnTimedTextListenerImplementor (object sender)
				: base (
					Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnTimedTextListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef)
			{
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}
			
#pragma warning disable 0649
			public EventHandler<TimedTextEventArgs> OnTimedTextHandler;
#pragma warning restore 0649
			
			/// <summary>
			/// Raises only OnTimedTextHandler and ignores the update handler.
			/// </summary>
			public void OnTimedText (string p0)
			{
				var __h = OnTimedTextHandler;
				if (__h != null)
					__h (sender, new TimedTextEventArgs (p0));
			}
			
#pragma warning disable 0649
			public EventHandler<TimedTextUpdateEventArgs> OnTimedTextUpdateHandler;
#pragma warning restore 0649
			
			/// <summary>
			/// Raises only OnTimedTextUpdateHandler, passing the array reference through.
			/// </summary>
			public void OnTimedTextUpdate (byte[] p0, int p1, int p2)
			{
				var __h = OnTimedTextUpdateHandler;
				if (__h != null)
					__h (sender, new TimedTextUpdateEventArgs (p0, p1, p2));
			}
			
			/// <summary>
			/// Empty only when both delegates are null; one subscriber on either callback keeps the
			/// peer in use.
			/// </summary>
			internal static bool __IsEmpty (IOnTimedTextListenerImplementor value)
			{
				return value.OnTimedTextHandler == null && value.OnTimedTextUpdateHandler == null;
			}
		}

		/// <summary>
		/// Follows the prepared invoker's shape, bound to the video-size interface and its
		/// three-argument onVideoSizeChanged.
		/// </summary>
		[Register ("io/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener", DoNotGenerateAcw=true)]
		internal class IOnVideoSizeChangedListenerInvoker : Java.Lang.Object, IOnVideoSizeChangedListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener");

			IntPtr class_ref;

			public static IOnVideoSizeChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
                return Java.Lang.Object.GetObject<IOnVideoSizeChangedListener>(handle, transfer);
			}

			/// <summary>
			/// Validates the handle first, then turns the class's local reference into a global one
			/// and frees the local one.
			/// </summary>
			public IOnVideoSizeChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnVideoSizeChangedListener"));
				return handle;
			}

			/// <summary>
			/// Guards against freeing the class reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IOnVideoSizeChangedListenerInvoker); }
			}

			static Delegate cb_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II;
#pragma warning disable 0169
			/// <summary>
			/// Caches a delegate whose signature carries two extra int parameters after the player
			/// reference.
			/// </summary>
			static Delegate GetOnVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_IIHandler ()
			{
				if (cb_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II == null)
					cb_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int>) n_OnVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II);
				return cb_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II;
			}

			/// <summary>
			/// The two ints arrive as JNI primitives and are passed on unchanged; only the player
			/// reference needs a peer lookup.
			/// </summary>
			static void n_OnVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1, int p2)
			{
				var __this = Java.Lang.Object.GetObject<IOnVideoSizeChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnVideoSizeChanged (p0, p1, p2);
			}
#pragma warning restore 0169

			IntPtr id_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II;
			/// <summary>
			/// Uses a three-slot argument array, in the order the method signature gives: player,
			/// then p1, then p2.
			/// </summary>
			public unsafe void OnVideoSizeChanged (global::IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
			{
				if (id_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II == IntPtr.Zero)
					id_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II = JNIEnv.GetMethodID (class_ref, "onVideoSizeChanged", "(Lio/galvifen/vitamio/MediaPlayer;II)V");
				JValue* __args = stackalloc JValue [3];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				__args [2] = new JValue (p2);
				JNIEnv.CallVoidMethod  (Handle, id_onVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_II, __args);
			}

		}

		/// <summary>
		/// Immutable carrier for the player and the two ints from the callback.
		/// </summary>
		public class VideoSizeChangedEventArgs : EventArgs {

			public VideoSizeChangedEventArgs (IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
			{
				this.p0 = p0;
				this.p1 = p1;
				this.p2 = p2;
			}

			IO.Galvifen.Vitamio.MediaPlayer p0;
			public IO.Galvifen.Vitamio.MediaPlayer P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}

			int p2;
			public int P2 {
				get { return p2; }
			}
		}

		/// <summary>
		/// Forwards onVideoSizeChanged to Handler with the stored sender.
		/// </summary>
		[Register ("mono/io/galvifen/vitamio/MediaPlayer_OnVideoSizeChangedListenerImplementor")]
		internal sealed class IOnVideoSizeChangedListenerImplementor : Java.Lang.Object, IOnVideoSizeChangedListener
		{
			object sender;

			public IOnVideoSizeChangedListenerImplementor (object sender)
				: base (
					Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnVideoSizeChangedListenerImplementor", "()V"), 
					JniHandleOwnership.TransferLocalRef)
			{
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}
			
#pragma warning disable 0649
			public EventHandler<VideoSizeChangedEventArgs> Handler;
#pragma warning restore 0649
			
			/// <summary>
			/// Builds the event args only when a handler is attached.
			/// </summary>
			public void OnVideoSizeChanged (IO.Galvifen.Vitamio.MediaPlayer p0, int p1, int p2)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new VideoSizeChangedEventArgs (p0, p1, p2));
			}
			
			/// <summary>
			/// True while no delegate is attached.
			/// </summary>
			internal static bool __IsEmpty (IOnVideoSizeChangedListenerImplementor value)
			{
				return value.Handler == null;
			}
		}

		 /// <summary>
		 /// Wraps an existing Java track-info object; no Java wrapper class is generated for this
		 /// type.
		 /// </summary>
		 [Register ("io/galvifen/vitamio/MediaPlayer$TrackInfo", DoNotGenerateAcw=true)]
		public class TrackInfo : Java.Lang.Object {

			/// <summary>
			/// Starts at zero and is filled by the first FindClass call through the class_ref
			/// property below.
			/// </summary>
			internal static IntPtr java_class_handle;
			/// <summary>
			/// Each read goes through FindClass with the cached handle by reference, so the lookup
			/// happens once and later reads reuse the stored value. Unlike the invokers, this
			/// refers to the TrackInfo class itself, not to the instance's runtime class.
			/// </summary>
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$TrackInfo", ref java_class_handle);
				}
			}

			/// <summary>
			/// Protected, so instances come only from existing Java references or from subclasses,
			/// with ownership following transfer.
			/// </summary>
			protected TrackInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (TrackInfo); }
			}

			static Delegate cb_getTrackInfoArray;
			/// <summary>
			/// Named as the connector in the Register attribute on TrackInfoArray. It supplies the
			/// wrapped n_GetTrackInfoArray delegate, which lets Java reach a managed override of
			/// the getter.
			/// </summary>
			static Delegate GetGetTrackInfoArrayHandler ()
			{
				if (cb_getTrackInfoArray == null)
					cb_getTrackInfoArray = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTrackInfoArray);
				return cb_getTrackInfoArray;
			}

			/// <summary>
			/// Java-to-managed path for a managed subclass: it reads the property on the peer and
			/// returns a local JNI handle for the SparseArray result.
			/// </summary>
			static IntPtr n_GetTrackInfoArray (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<TrackInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.TrackInfoArray);
			}
#pragma warning restore 0169

			/// <summary>
			/// Shared by all instances and resolved on first use.
			/// </summary>
			static IntPtr id_getTrackInfoArray;
			public virtual unsafe Android.Util.SparseArray TrackInfoArray {
				// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer.TrackInfo']/method[@name='getTrackInfoArray' and count(parameter)=0]"
				[Register ("getTrackInfoArray", "()Landroid/util/SparseArray;", "GetGetTrackInfoArrayHandler")]
				get {
					if (id_getTrackInfoArray == IntPtr.Zero)
						id_getTrackInfoArray = JNIEnv.GetMethodID (class_ref, "getTrackInfoArray", "()Landroid/util/SparseArray;");
					// When the object is exactly TrackInfo, a virtual call lets Java pick its own
					// implementation. For a managed subclass, a nonvirtual call on ThresholdClass
					// runs TrackInfo's Java code directly. This way, an override that calls
					// base.TrackInfoArray does not bounce back through n_GetTrackInfoArray into
					// itself.
					if (GetType () == ThresholdType) {
						// The returned local reference is handed to the wrapper with
						// TransferLocalRef, which then owns it.
						return Java.Lang.Object.GetObject<Android.Util.SparseArray>(JNIEnv.CallObjectMethod(Handle, id_getTrackInfoArray), JniHandleOwnership.TransferLocalRef);
					} else {
						// In this branch the method ID is looked up on every call rather than
						// taken from the cached field.
						return Java.Lang.Object.GetObject<Android.Util.SparseArray>(JNIEnv.CallNonvirtualObjectMethod(Handle, ThresholdClass, JNIEnv.GetMethodID(ThresholdClass, "getTrackInfoArray", "()Landroid/util/SparseArray;")), JniHandleOwnership.TransferLocalRef);
					}
				}
			}

			static Delegate cb_getTrackType;
			static Delegate GetGetTrackTypeHandler ()
			{
				if (cb_getTrackType == null)
					cb_getTrackType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTrackType);
				return cb_getTrackType;
			}

			/// <summary>
			/// The int result needs no reference conversion and goes straight back to Java.
			/// </summary>
			static int n_GetTrackType (IntPtr jnienv, IntPtr native__this)
			{
				var __this = Java.Lang.Object.GetObject<TrackInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.TrackType;
			}
#pragma warning restore 0169

			static IntPtr id_getTrackType;
			public virtual unsafe int TrackType {
				// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer.TrackInfo']/method[@name='getTrackType' and count(parameter)=0]"
				[Register ("getTrackType", "()I", "GetGetTrackTypeHandler")]
				get {
					if (id_getTrackType == IntPtr.Zero)
						id_getTrackType = JNIEnv.GetMethodID (class_ref, "getTrackType", "()I");
					// Uses the same exact-type versus subclass split as TrackInfoArray, so a base
					// call from an override reaches Java's implementation.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getTrackType);
					else
						return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTrackType", "()I"));
				}
			}

			// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer.TrackInfo']/field[@name='MEDIA_TRACK_TYPE_AUDIO']"
			[Register ("MEDIA_TRACK_TYPE_AUDIO")]
			public const int MediaTrackTypeAudio = 2;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer.TrackInfo']/field[@name='MEDIA_TRACK_TYPE_SUBTITLE']"
			[Register ("MEDIA_TRACK_TYPE_SUBTITLE")]
			public const int MediaTrackTypeSubtitle = 4;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer.TrackInfo']/field[@name='MEDIA_TRACK_TYPE_TIMEDTEXT']"
			[Register ("MEDIA_TRACK_TYPE_TIMEDTEXT")]
			public const int MediaTrackTypeTimedtext = 3;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer.TrackInfo']/field[@name='MEDIA_TRACK_TYPE_UNKNOWN']"
			[Register ("MEDIA_TRACK_TYPE_UNKNOWN")]
			public const int MediaTrackTypeUnknown = 0;

			// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='MediaPlayer.TrackInfo']/field[@name='MEDIA_TRACK_TYPE_VIDEO']"
			[Register ("MEDIA_TRACK_TYPE_VIDEO")]
			public const int MediaTrackTypeVideo = 1;
		}

		/// <summary>
		/// Bound to the buffering-update interface; it has one int argument after the player.
		/// </summary>
		[Register ("io/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener", DoNotGenerateAcw=true)]
		internal class IOnBufferingUpdateListenerInvoker : Java.Lang.Object, IOnBufferingUpdateListener {

			static IntPtr java_class_ref = JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener");

			IntPtr class_ref;

			public static IOnBufferingUpdateListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return Java.Lang.Object.GetObject<IOnBufferingUpdateListener> (handle, transfer);
			}

			/// <summary>
			/// A wrong handle type throws before the base constructor runs; on success the runtime
			/// class is kept as a global reference.
			/// </summary>
			public IOnBufferingUpdateListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "io.galvifen.vitamio.MediaPlayer.OnBufferingUpdateListener"));
				return handle;
			}

			/// <summary>
			/// Frees the class reference once, then releases the object through the base.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (IOnBufferingUpdateListenerInvoker); }
			}

			static Delegate cb_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I;
#pragma warning disable 0169
			/// <summary>
			/// Caches a delegate with one extra int parameter.
			/// </summary>
			static Delegate GetOnBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_IHandler ()
			{
				if (cb_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I == null)
					cb_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int>) n_OnBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I);
				return cb_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I;
			}

			/// <summary>
			/// The int arrives as a JNI primitive and is passed on unchanged; only the player
			/// reference is resolved to a peer.
			/// </summary>
			static void n_OnBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
			{
				var __this = Java.Lang.Object.GetObject<IOnBufferingUpdateListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				var p0 = Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnBufferingUpdate (p0, p1);
			}
#pragma warning restore 0169

			IntPtr id_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I;
			/// <summary>
			/// Uses a two-slot argument array, player first and then p1, matching the
			/// "(Lio/galvifen/vitamio/MediaPlayer;I)V" signature.
			/// </summary>
			public unsafe void OnBufferingUpdate (IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
			{
				if (id_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I == IntPtr.Zero)
					id_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I = JNIEnv.GetMethodID (class_ref, "onBufferingUpdate", "(Lio/galvifen/vitamio/MediaPlayer;I)V");
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				JNIEnv.CallVoidMethod (Handle, id_onBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_I, __args);
			}
		}

		/// <summary>
		/// Carries the player and the int from the buffering callback as P0 and P1.
		/// </summary>
		public class BufferingUpdateEventArgs : EventArgs {

			public BufferingUpdateEventArgs (IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
			{
				this.p0 = p0;
				this.p1 = p1;
			}

			IO.Galvifen.Vitamio.MediaPlayer p0;
			public IO.Galvifen.Vitamio.MediaPlayer P0 {
				get { return p0; }
			}

			int p1;
			public int P1 {
				get { return p1; }
			}
		}

		/// <summary>
		/// Forwards onBufferingUpdate to Handler with the stored sender.
		/// </summary>
		[Register ("mono/io/galvifen/vitamio/MediaPlayer_OnBufferingUpdateListenerImplementor")]
		internal sealed class IOnBufferingUpdateListenerImplementor : Java.Lang.Object, IOnBufferingUpdateListener
		{
			object sender;

			public IOnBufferingUpdateListenerImplementor (object sender)
				: base (
					Android.Runtime.JNIEnv.StartCreateInstance ("mono/io/galvifen/vitamio/MediaPlayer_OnBufferingUpdateListenerImplementor", "()V"),
					JniHandleOwnership.TransferLocalRef)
			{
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				this.sender = sender;
			}

#pragma warning disable 0649
			public EventHandler<BufferingUpdateEventArgs> Handler;
#pragma warning restore 0649

			/// <summary>
			/// A null Handler makes the call a no-op; the local copy guards against concurrent
			/// removal.
			/// </summary>
			public void OnBufferingUpdate (IO.Galvifen.Vitamio.MediaPlayer p0, int p1)
			{
				var __h = Handler;
				if (__h != null)
					__h (sender, new BufferingUpdateEventArgs (p0, p1));
			}

			/// <summary>
			/// True while no delegate is attached.
			/// </summary>
			internal static bool __IsEmpty (IOnBufferingUpdateListenerImplementor value)
			{
				return value.Handler == null;
			}
		}
	}
}

/*
 * Declares the managed interfaces for the Java listener types nested in
 * io/galvifen/vitamio/MediaPlayer, so .NET code can implement them or receive Java-side instances
 * of them. Each interface extends IJavaObject and IDisposable, so an implementation is also a Java
 * peer whose handle must be released. On each interface, Register names the Java type and the
 * invoker type that wraps a Java-side instance. On each method, Register gives the Java method
 * name, its JNI signature and a connector string naming the handler getter and assembly that route
 * Java calls into the managed method.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio {

	public partial class MediaPlayer {

		/// <summary>
		/// The first argument is the JNI name of the nested Java interface, using $ for nesting;
		/// the third names the invoker type used when a Java object implementing it reaches managed
		/// code.
		/// </summary>
		[Register ("io/galvifen/vitamio/MediaPlayer$OnPreparedListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnPreparedListenerInvoker")]
		public interface IOnPreparedListener : IJavaObject, IDisposable {
			/// <summary>
			/// The signature "(Lio/galvifen/vitamio/MediaPlayer;)V" means one MediaPlayer argument
			/// and a void return; the name and signature must match the Java method exactly for
			/// calls to be routed here.
			/// </summary>
			[Register ("onPrepared", "(Lio/galvifen/vitamio/MediaPlayer;)V", "GetOnPrepared_Lio_galvifen_vitamio_MediaPlayer_Handler:IO.Galvifen.Vitamio.MediaPlayer/IOnPreparedListenerInvoker, Android.SDK.Vitamio")]
			void OnPrepared (MediaPlayer p0);
		}

		[Register ("io/galvifen/vitamio/MediaPlayer$OnBufferingUpdateListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnBufferingUpdateListenerInvoker")]
		public interface IOnBufferingUpdateListener : IJavaObject, IDisposable {
			[Register ("onBufferingUpdate", "(Lio/galvifen/vitamio/MediaPlayer;I)V", "GetOnBufferingUpdate_Lio_galvifen_vitamio_MediaPlayer_IHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnBufferingUpdateListenerInvoker, Android.SDK.Vitamio")]
			void OnBufferingUpdate (MediaPlayer p0, int p1);
		}

		[Register ("io/galvifen/vitamio/MediaPlayer$OnCachingUpdateListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnCachingUpdateListenerInvoker")]
		public interface IOnCachingUpdateListener : IJavaObject, IDisposable {
			/// <summary>
			/// This interface has five methods, so an implementation must provide all five even if
			/// it only cares about one.
			/// </summary>
			[Register ("onCachingComplete", "(Lio/galvifen/vitamio/MediaPlayer;)V", "GetOnCachingComplete_Lio_galvifen_vitamio_MediaPlayer_Handler:IO.Galvifen.Vitamio.MediaPlayer/IOnCachingUpdateListenerInvoker, Android.SDK.Vitamio")]
			void OnCachingComplete (MediaPlayer p0);

			/// <summary>
			/// The connector name ends in _IHandler to mirror the (MediaPlayer, int) parameter list
			/// in the signature.
			/// </summary>
			[Register ("onCachingNotAvailable", "(Lio/galvifen/vitamio/MediaPlayer;I)V", "GetOnCachingNotAvailable_Lio_galvifen_vitamio_MediaPlayer_IHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnCachingUpdateListenerInvoker, Android.SDK.Vitamio")]
			void OnCachingNotAvailable (MediaPlayer p0, int p1);

			[Register ("onCachingSpeed", "(Lio/galvifen/vitamio/MediaPlayer;I)V", "GetOnCachingSpeed_Lio_galvifen_vitamio_MediaPlayer_IHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnCachingUpdateListenerInvoker, Android.SDK.Vitamio")]
			void OnCachingSpeed (MediaPlayer p0, int p1);

			[Register ("onCachingStart", "(Lio/galvifen/vitamio/MediaPlayer;)V", "GetOnCachingStart_Lio_galvifen_vitamio_MediaPlayer_Handler:IO.Galvifen.Vitamio.MediaPlayer/IOnCachingUpdateListenerInvoker, Android.SDK.Vitamio")]
			void OnCachingStart (MediaPlayer p0);

			/// <summary>
			/// The [J in the signature is a Java long array, which is marshalled to long[] as p1.
			/// </summary>
			[Register ("onCachingUpdate", "(Lio/galvifen/vitamio/MediaPlayer;[J)V", "GetOnCachingUpdate_Lio_galvifen_vitamio_MediaPlayer_arrayJHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnCachingUpdateListenerInvoker, Android.SDK.Vitamio")]
			void OnCachingUpdate (MediaPlayer p0, long[] p1);
		}

		[Register ("io/galvifen/vitamio/MediaPlayer$OnCompletionListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnCompletionListenerInvoker")]
		public interface IOnCompletionListener : IJavaObject, IDisposable {
			/// <summary>
			/// Same one-argument shape as OnPrepared: the player instance and a void return.
			/// </summary>
			[Register ("onCompletion", "(Lio/galvifen/vitamio/MediaPlayer;)V", "GetOnCompletion_Lio_galvifen_vitamio_MediaPlayer_Handler:IO.Galvifen.Vitamio.MediaPlayer/IOnCompletionListenerInvoker, Android.SDK.Vitamio")]
			void OnCompletion (MediaPlayer p0);
		}

		[Register ("io/galvifen/vitamio/MediaPlayer$OnErrorListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnErrorListenerInvoker")]
		public interface IOnErrorListener : IJavaObject, IDisposable {
			/// <summary>
			/// The Z return type is a Java boolean, so the bool returned here is passed back to the
			/// Java caller.
			/// </summary>
			[Register ("onError", "(Lio/galvifen/vitamio/MediaPlayer;II)Z", "GetOnError_Lio_galvifen_vitamio_MediaPlayer_IIHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnErrorListenerInvoker, Android.SDK.Vitamio")]
			bool OnError (MediaPlayer p0, int p1, int p2);
		}

		[Register ("io/galvifen/vitamio/MediaPlayer$OnHWRenderFailedListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnHWRenderFailedListenerInvoker")]
		public interface IOnHWRenderFailedListener : IJavaObject, IDisposable {
			/// <summary>
			/// The signature "()V" takes no arguments, so unlike the other callbacks this one
			/// receives no MediaPlayer reference.
			/// </summary>
			[Register ("onFailed", "()V", "GetOnFailedHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnHWRenderFailedListenerInvoker, Android.SDK.Vitamio")]
			void OnFailed ();
		}

		[Register ("io/galvifen/vitamio/MediaPlayer$OnInfoListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnInfoListenerInvoker")]
		public interface IOnInfoListener : IJavaObject, IDisposable {
			/// <summary>
			/// Takes the player and two ints and, like OnError, returns a Java boolean to the
			/// caller.
			/// </summary>
			[Register ("onInfo", "(Lio/galvifen/vitamio/MediaPlayer;II)Z", "GetOnInfo_Lio_galvifen_vitamio_MediaPlayer_IIHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnInfoListenerInvoker, Android.SDK.Vitamio")]
			bool OnInfo (MediaPlayer p0, int p1, int p2);
		}

		[Register ("io/galvifen/vitamio/MediaPlayer$OnSeekCompleteListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnSeekCompleteListenerInvoker")]
		public interface IOnSeekCompleteListener : IJavaObject, IDisposable {
			[Register ("onSeekComplete", "(Lio/galvifen/vitamio/MediaPlayer;)V", "GetOnSeekComplete_Lio_galvifen_vitamio_MediaPlayer_Handler:IO.Galvifen.Vitamio.MediaPlayer/IOnSeekCompleteListenerInvoker, Android.SDK.Vitamio")]
			void OnSeekComplete (MediaPlayer p0);
		}

		[Register ("io/galvifen/vitamio/MediaPlayer$OnTimedTextListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnTimedTextListenerInvoker")]
		public interface IOnTimedTextListener : IJavaObject, IDisposable {
			/// <summary>
			/// Unlike most callbacks here, this one receives no player: its only argument is a
			/// java.lang.String, marshalled to a .NET string.
			/// </summary>
			[Register ("onTimedText", "(Ljava/lang/String;)V", "GetOnTimedText_Ljava_lang_String_Handler:IO.Galvifen.Vitamio.MediaPlayer/IOnTimedTextListenerInvoker, Android.SDK.Vitamio")]
			void OnTimedText (string p0);

			/// <summary>
			/// The [BII signature means a Java byte array followed by two ints, received as p0, p1
			/// and p2.
			/// </summary>
			[Register ("onTimedTextUpdate", "([BII)V", "GetOnTimedTextUpdate_arrayBIIHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnTimedTextListenerInvoker, Android.SDK.Vitamio")]
			void OnTimedTextUpdate (byte[] p0, int p1, int p2);
		}

		[Register ("io/galvifen/vitamio/MediaPlayer$OnVideoSizeChangedListener", "", "IO.Galvifen.Vitamio.MediaPlayer/IOnVideoSizeChangedListenerInvoker")]
		public interface IOnVideoSizeChangedListener : IJavaObject, IDisposable {
			/// <summary>
			/// Two Java ints follow the player, and the method returns void, so nothing is sent
			/// back to Java.
			/// </summary>
			[Register ("onVideoSizeChanged", "(Lio/galvifen/vitamio/MediaPlayer;II)V", "GetOnVideoSizeChanged_Lio_galvifen_vitamio_MediaPlayer_IIHandler:IO.Galvifen.Vitamio.MediaPlayer/IOnVideoSizeChangedListenerInvoker, Android.SDK.Vitamio")]
			void OnVideoSizeChanged (MediaPlayer p0, int p1, int p2);
		}
	}
}

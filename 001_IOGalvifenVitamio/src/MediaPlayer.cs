/*
 * Exposes the Java class io/galvifen/vitamio/MediaPlayer to C# through JNI. Integer constants
 * mirror Java static fields registered by name. Members look up the Java class, field and method
 * IDs on first use and keep them in static IntPtr fields, so later calls reuse them. Calls from C#
 * go out through JNIEnv. Calls from Java into a managed subclass come back through static n_
 * callbacks, whose delegates are built on demand by the connector method named in each Register
 * attribute. Every lookup shares the class handle from class_ref, and ThresholdClass and
 * ThresholdType decide whether an outgoing call is virtual or nonvirtual.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Galvifen.Vitamio {

	[global::Android.Runtime.Register ("io/galvifen/vitamio/MediaPlayer", DoNotGenerateAcw=true)]
	public partial class MediaPlayer : global::Java.Lang.Object {

		/// <summary>
		/// Register records only the Java field name; the value is a C# const, so it is compiled
		/// into every calling assembly and must equal the Java field's value. Values repeat across
		/// groups (1 is CacheInfoNoSpace, CacheTypeNotAvailable, MediaErrorUnknown,
		/// SubtitleExternal and VideochromaRgba), so a code only has meaning together with the
		/// callback or parameter it came through.
		/// </summary>
		[Register ("CACHE_INFO_NO_SPACE")]
		public const int CacheInfoNoSpace = 1;

		[Register ("CACHE_INFO_STREAM_NOT_SUPPORT")]
		public const int CacheInfoStreamNotSupport = 2;

		[Register ("CACHE_TYPE_COMPLETE")]
		public const int CacheTypeComplete = 5;

		[Register ("CACHE_TYPE_NOT_AVAILABLE")]
		public const int CacheTypeNotAvailable = 1;

		[Register ("CACHE_TYPE_SPEED")]
		public const int CacheTypeSpeed = 4;

		[Register ("CACHE_TYPE_START")]
		public const int CacheTypeStart = 2;

		[Register ("CACHE_TYPE_UPDATE")]
		public const int CacheTypeUpdate = 3;

		/// <summary>
		/// Error codes mix negative and positive values, so callers should match them against these
		/// named constants rather than classify them by sign or range.
		/// </summary>
		[Register ("MEDIA_ERROR_IO")]
		public const int MediaErrorIo = -5;

		[Register ("MEDIA_ERROR_MALFORMED")]
		public const int MediaErrorMalformed = -1007;

		[Register ("MEDIA_ERROR_NOT_VALID_FOR_PROGRESSIVE_PLAYBACK")]
		public const int MediaErrorNotValidForProgressivePlayback = 200;

		[Register ("MEDIA_ERROR_TIMED_OUT")]
		public const int MediaErrorTimedOut = -110;

		[Register ("MEDIA_ERROR_UNKNOWN")]
		public const int MediaErrorUnknown = 1;

		[Register ("MEDIA_ERROR_SERVER_DIED")]
		public const int MediaErrorServerDied = 100;

		[Register ("MEDIA_ERROR_UNSUPPORTED")]
		public const int MediaErrorUnsupported = -1010;

		[Register ("MEDIA_INFO_BUFFERING_END")]
		public const int MediaInfoBufferingEnd = 702;

		[Register ("MEDIA_INFO_BUFFERING_START")]
		public const int MediaInfoBufferingStart = 701;

		[Register ("MEDIA_INFO_DOWNLOAD_RATE_CHANGED")]
		public const int MediaInfoDownloadRateChanged = 901;

		[Register ("MEDIA_INFO_FILE_OPEN_OK")]
		public const int MediaInfoFileOpenOk = 704;

		[Register ("MEDIA_INFO_GET_CODEC_INFO_ERROR")]
		public const int MediaInfoGetCodecInfoError = 1002;

		[Register ("MEDIA_INFO_NOT_SEEKABLE")]
		public const int MediaInfoNotSeekable = 801;

		[Register ("MEDIA_INFO_UNKNOW_TYPE")]
		public const int MediaInfoUnknowType = 1001;

		[Register ("MEDIA_INFO_VIDEO_TRACK_LAGGING")]
		public const int MediaInfoVideoTrackLagging = 700;

		/// <summary>
		/// SubtitleInternal is 0 and SubtitleExternal is 1, so a default-initialized int field
		/// reads as the internal value.
		/// </summary>
		[Register ("SUBTITLE_EXTERNAL")]
		public const int SubtitleExternal = 1;

		[Register ("SUBTITLE_INTERNAL")]
		public const int SubtitleInternal = 0;

		/// <summary>
		/// JNI field ID for SUB_TYPES; it stays IntPtr.Zero until the first read of SubTypes fills
		/// it.
		/// </summary>
		static IntPtr SUB_TYPES_jfieldId;

		[Register ("SUB_TYPES")]
		public static IList<string> SubTypes {
			get {
				// The descriptor "[Ljava/lang/String;" means a String array, and it must match the
				// Java field's declared type or the lookup fails.
				if (SUB_TYPES_jfieldId == IntPtr.Zero)
					SUB_TYPES_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUB_TYPES", "[Ljava/lang/String;");
				// Only the field ID is cached; the array is read from Java on every access. The
				// local reference from GetStaticObjectField is passed with TransferLocalRef, so
				// FromJniHandle takes over releasing it.
				return JavaArray<string>.FromJniHandle (JNIEnv.GetStaticObjectField (class_ref, SUB_TYPES_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("VIDEOCHROMA_RGB565")]
		public const int VideochromaRgb565 = 0;

		[Register ("VIDEOCHROMA_RGBA")]
		public const int VideochromaRgba = 1;

		/// <summary>
		/// The three quality levels are spread evenly around zero: -16 for low, 0 for medium and 16
		/// for high.
		/// </summary>
		[Register ("VIDEOQUALITY_HIGH")]
		public const int VideoqualityHigh = 16;

		[Register ("VIDEOQUALITY_LOW")]
		public const int VideoqualityLow = -16;

		[Register ("VIDEOQUALITY_MEDIUM")]
		public const int VideoqualityMedium = 0;

		/// <summary>
		/// Class handle slot filled by JNIEnv.FindClass through the ref argument on the first read
		/// of class_ref; it stays IntPtr.Zero until then.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				// Each read returns the handle cached in java_class_handle after the first lookup,
				// so every ID lookup in this class goes through this one shared handle.
				return JNIEnv.FindClass ("io/galvifen/vitamio/MediaPlayer", ref java_class_handle);
			}
		}

		/// <summary>
		/// The Java class that the nonvirtual branch of each call targets when the instance is a
		/// managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Compared with GetType() in each call, so only an instance whose type is exactly this
		/// class takes the ordinary virtual path.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (MediaPlayer); }
		}

		/// <summary>
		/// Runtime constructor that wraps an existing Java object; transfer states whether this
		/// wrapper takes over the JNI reference or leaves it with the caller.
		/// </summary>
		protected MediaPlayer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Slots for constructor method IDs; the JNI parameter types, a Context with or without a
		/// boolean, are spelled into the names so the two overloads stay apart.
		/// </summary>
		static IntPtr id_ctor_Landroid_content_Context_Z;
		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// Delegate for Java-to-managed calls of getAudioSessionId, created once and then reused.
		/// </summary>
		static Delegate cb_getAudioSessionId;
#pragma warning disable 0169
		/// <summary>
		/// The connector named in the Register attribute on AudioSessionId. It builds the delegate
		/// around n_GetAudioSessionId on the first request and returns the same one afterwards.
		/// </summary>
		static Delegate GetGetAudioSessionIdHandler ()
		{
			if (cb_getAudioSessionId == null)
				cb_getAudioSessionId = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetAudioSessionId);
			return cb_getAudioSessionId;
		}

		/// <summary>
		/// Entry point when Java invokes getAudioSessionId on an object backed by a managed
		/// subclass.
		/// </summary>
		static int n_GetAudioSessionId (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI caller, because the
			// wrapper only borrows it for this call.
			global::IO.Galvifen.Vitamio.MediaPlayer __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaPlayer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the virtual property, so a managed override answers the Java caller.
			return __this.AudioSessionId;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getAudioSessionId, cached on the first read of AudioSessionId.
		/// </summary>
		static IntPtr id_getAudioSessionId;
		public unsafe virtual int AudioSessionId {
			[Register ("getAudioSessionId", "()I", "GetGetAudioSessionIdHandler")]
			get {
				if (id_getAudioSessionId == IntPtr.Zero)
					id_getAudioSessionId = JNIEnv.GetMethodID (class_ref, "getAudioSessionId", "()I");
				try {
					// On an exact MediaPlayer a normal virtual call is made. For a managed
					// subclass, a virtual call could reach the Java-side override that forwards to
					// the managed override, and a base call from there would come back here in a
					// loop. The nonvirtual call runs the MediaPlayer implementation instead. That
					// branch looks up its method ID on each call rather than using
					// id_getAudioSessionId.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getAudioSessionId);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getAudioSessionId", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Cache slots in the same cb_/id_ form as the AudioSessionId pair: a Delegate for a
		/// Java-to-managed callback and an IntPtr for a JNI method ID, one pair per Java method,
		/// null or IntPtr.Zero until filled.
		/// </summary>
		static Delegate cb_getAudioTrack;
		static IntPtr id_getAudioTrack;
		static Delegate cb_getBufferProgress;
		static IntPtr id_getBufferProgress;
		static Delegate cb_getCurrentFrame;
		static IntPtr id_getCurrentFrame;
		static Delegate cb_getCurrentPosition;
		static IntPtr id_getCurrentPosition;
		static Delegate cb_getDuration;
		static IntPtr id_getDuration;
		static Delegate cb_isBuffering;
		static IntPtr id_isBuffering;
		static Delegate cb_isPlaying;
		static IntPtr id_isPlaying;
		/// <summary>
		/// A Java property with both a getter and a setter, such as looping or meta encoding, gets
		/// two pairs: one under the getter's name and one under the setter's, with the setter's
		/// parameter type appended.
		/// </summary>
		static Delegate cb_isLooping;
		static Delegate cb_setLooping_Z;
		static IntPtr id_isLooping;
		static IntPtr id_setLooping_Z;
		static Delegate cb_getMetaEncoding;
		static Delegate cb_setMetaEncoding_Ljava_lang_String_;
		static IntPtr id_getMetaEncoding;
		static IntPtr id_setMetaEncoding_Ljava_lang_String_;
		static Delegate cb_getMetadata;
		static IntPtr id_getMetadata;
		static Delegate cb_getTimedTextLocation;
		static IntPtr id_getTimedTextLocation;
		static Delegate cb_getTimedTextPath;
		static IntPtr id_getTimedTextPath;
		static Delegate cb_getTimedTextTrack;
		static IntPtr id_getTimedTextTrack;
		static Delegate cb_getVideoAspectRatio;
		static IntPtr id_getVideoAspectRatio;
		static Delegate cb_getVideoHeight;
		static IntPtr id_getVideoHeight;
		static Delegate cb_getVideoTrack;
		static IntPtr id_getVideoTrack;
		static Delegate cb_getVideoWidth;
		static IntPtr id_getVideoWidth;
		static Delegate cb__releaseVideoSurface;
		static IntPtr id__releaseVideoSurface;
		static Delegate cb_addTimedTextSource_Ljava_lang_String_;
		static IntPtr id_addTimedTextSource_Ljava_lang_String_;
		static Delegate cb_audioInitedOk_J;
		static IntPtr id_audioInitedOk_J;
		static Delegate cb_audioTrackInit;
		static IntPtr id_audioTrackInit;
		static Delegate cb_deselectTrack_I;
		static IntPtr id_deselectTrack_I;
		static Delegate cb_findTrackFromTrackInfo_IarrayLio_galvifen_vitamio_MediaPlayer_TrackInfo_;
		static IntPtr id_findTrackFromTrackInfo_IarrayLio_galvifen_vitamio_MediaPlayer_TrackInfo_;
		static Delegate cb_getTrackInfo;
		static IntPtr id_getTrackInfo;
		static Delegate cb_getTrackInfo_Ljava_lang_String_;
		static IntPtr id_getTrackInfo_Ljava_lang_String_;
		static Delegate cb_pause;
		static IntPtr id_pause;
		static Delegate cb_prepare;
		static IntPtr id_prepare;
		static Delegate cb_prepareAsync;
		static IntPtr id_prepareAsync;
		static Delegate cb_release;
		static IntPtr id_release;
		static Delegate cb_releaseDisplay;
		static IntPtr id_releaseDisplay;
		static Delegate cb_reset;
		static IntPtr id_reset;
		static Delegate cb_seekTo_J;
		static IntPtr id_seekTo_J;
		static Delegate cb_selectTrack_I;
		static IntPtr id_selectTrack_I;
		static Delegate cb_setAdaptiveStream_Z;
		static IntPtr id_setAdaptiveStream_Z;
		static Delegate cb_setAudioAmplify_F;
		static IntPtr id_setAudioAmplify_F;
		static Delegate cb_setBufferSize_J;
		static IntPtr id_setBufferSize_J;
		static Delegate cb_setCacheDirectory_Ljava_lang_String_;
		static IntPtr id_setCacheDirectory_Ljava_lang_String_;
		static Delegate cb_setDataSegments_arrayLjava_lang_String_Ljava_lang_String_;
		static IntPtr id_setDataSegments_arrayLjava_lang_String_Ljava_lang_String_;
		/// <summary>
		/// Each setDataSource overload has its own pair, and the JNI parameter types are encoded in
		/// the field name so that overloads taking a Uri, a Map, a FileDescriptor or String arrays
		/// never share a slot.
		/// </summary>
		static Delegate cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_;
		static IntPtr id_setDataSource_Landroid_content_Context_Landroid_net_Uri_;
		static Delegate cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_;
		static IntPtr id_setDataSource_Landroid_content_Context_Landroid_net_Uri_Ljava_util_Map_;
		static Delegate cb_setDataSource_Ljava_io_FileDescriptor_;
		static IntPtr id_setDataSource_Ljava_io_FileDescriptor_;
		static Delegate cb_setDataSource_Ljava_lang_String_;
		static IntPtr id_setDataSource_Ljava_lang_String_;
		static Delegate cb_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_;
		static IntPtr id_setDataSource_Ljava_lang_String_arrayLjava_lang_String_arrayLjava_lang_String_;
		static Delegate cb_setDataSource_Ljava_lang_String_Ljava_util_Map_;
		static IntPtr id_setDataSource_Ljava_lang_String_Ljava_util_Map_;
		static Delegate cb_setDeinterlace_Z;
		static IntPtr id_setDeinterlace_Z;
		static Delegate cb_setDisplay_Landroid_view_SurfaceHolder_;
		static IntPtr id_setDisplay_Landroid_view_SurfaceHolder_;
		/// <summary>
		/// One pair per listener setter; each of these setters also has a weak reference slot
		/// below.
		/// </summary>
		static Delegate cb_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
		static IntPtr id_setOnBufferingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnBufferingUpdateListener_;
		static Delegate cb_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_;
		static IntPtr id_setOnCachingUpdateListener_Lio_galvifen_vitamio_MediaPlayer_OnCachingUpdateListener_;
		static Delegate cb_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
		static IntPtr id_setOnCompletionListener_Lio_galvifen_vitamio_MediaPlayer_OnCompletionListener_;
		static Delegate cb_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
		static IntPtr id_setOnErrorListener_Lio_galvifen_vitamio_MediaPlayer_OnErrorListener_;
		static Delegate cb_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_;
		static IntPtr id_setOnHWRenderFailedListener_Lio_galvifen_vitamio_MediaPlayer_OnHWRenderFailedListener_;
		static Delegate cb_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
		static IntPtr id_setOnInfoListener_Lio_galvifen_vitamio_MediaPlayer_OnInfoListener_;
		static Delegate cb_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
		static IntPtr id_setOnPreparedListener_Lio_galvifen_vitamio_MediaPlayer_OnPreparedListener_;
		static Delegate cb_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
		static IntPtr id_setOnSeekCompleteListener_Lio_galvifen_vitamio_MediaPlayer_OnSeekCompleteListener_;
		static Delegate cb_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_;
		static IntPtr id_setOnTimedTextListener_Lio_galvifen_vitamio_MediaPlayer_OnTimedTextListener_;
		static Delegate cb_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_;
		static IntPtr id_setOnVideoSizeChangedListener_Lio_galvifen_vitamio_MediaPlayer_OnVideoSizeChangedListener_;
		static Delegate cb_setPlaybackSpeed_F;
		static IntPtr id_setPlaybackSpeed_F;
		static Delegate cb_setScreenOnWhilePlaying_Z;
		static IntPtr id_setScreenOnWhilePlaying_Z;
		static Delegate cb_setSurface_Landroid_view_Surface_;
		static IntPtr id_setSurface_Landroid_view_Surface_;
		static Delegate cb_setTimedTextEncoding_Ljava_lang_String_;
		static IntPtr id_setTimedTextEncoding_Ljava_lang_String_;
		static Delegate cb_setTimedTextShown_Z;
		static IntPtr id_setTimedTextShown_Z;
		static Delegate cb_setUseCache_Z;
		static IntPtr id_setUseCache_Z;
		static Delegate cb_setVideoChroma_I;
		static IntPtr id_setVideoChroma_I;
		static Delegate cb_setVideoQuality_I;
		static IntPtr id_setVideoQuality_I;
		static Delegate cb_setVolume_FF;
		static IntPtr id_setVolume_FF;
		static Delegate cb_setWakeMode_Landroid_content_Context_I;
		static IntPtr id_setWakeMode_Landroid_content_Context_I;
		static Delegate cb_start;
		static IntPtr id_start;
		static Delegate cb_stop;
		static IntPtr id_stop;

		/// <summary>
		/// A WeakReference does not keep its target alive, so a listener implementor held here is
		/// not kept alive by this wrapper alone.
		/// </summary>
		WeakReference weak_implementor_SetOnBufferingUpdateListener;
		WeakReference weak_implementor_SetOnCachingUpdateListener;
		WeakReference weak_implementor_SetOnCompletionListener;
		WeakReference weak_implementor_SetOnErrorListener;
		WeakReference weak_implementor_SetOnHWRenderFailedListener;
		WeakReference weak_implementor_SetOnInfoListener;
		WeakReference weak_implementor_SetOnPreparedListener;
		WeakReference weak_implementor_SetOnSeekCompleteListener;
		WeakReference weak_implementor_SetOnTimedTextListener;
		WeakReference weak_implementor_SetOnVideoSizeChangedListener;
	}
}

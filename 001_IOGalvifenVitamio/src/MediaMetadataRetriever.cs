/*
 * Exposes a Java media metadata retriever to managed code and lets managed subclasses override its
 * Java methods. The string constants are the keys for metadata lookups, and each is registered
 * under its Java field name. For each bound Java method, a lazily cached JNI method ID serves
 * managed-to-Java calls. A lazily created delegate, named in a Register attribute, serves
 * Java-to-managed callbacks. The callbacks (n_ methods) wrap the raw JNI handles as managed
 * objects, call the virtual managed member, and turn its result back into a JNI handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Galvifen.Vitamio {	[global::Android.Runtime.Register ("io/galvifen/vitamio/MediaMetadataRetriever", DoNotGenerateAcw=true)]	public partial class MediaMetadataRetriever : global::Java.Lang.Object {

		[Register ("METADATA_KEY_ALBUM")]
		public const string MetadataKeyAlbum = "album";

		[Register ("METADATA_KEY_ALBUM_ARTIST")]
		public const string MetadataKeyAlbumArtist = "album_artist";

		[Register ("METADATA_KEY_ARTIST")]
		public const string MetadataKeyArtist = "artist";

		[Register ("METADATA_KEY_AUDIO_CODEC")]
		public const string MetadataKeyAudioCodec = "audio_codec";

		[Register ("METADATA_KEY_AUTHOR")]
		public const string MetadataKeyAuthor = "author";

		[Register ("METADATA_KEY_COMMENT")]
		public const string MetadataKeyComment = "comment";

		[Register ("METADATA_KEY_COMPOSER")]
		public const string MetadataKeyComposer = "composer";

		[Register ("METADATA_KEY_COPYRIGHT")]
		public const string MetadataKeyCopyright = "copyright";

		[Register ("METADATA_KEY_CREATION_TIME")]
		public const string MetadataKeyCreationTime = "creation_time";

		[Register ("METADATA_KEY_DATE")]
		public const string MetadataKeyDate = "date";

		[Register ("METADATA_KEY_DISC")]
		public const string MetadataKeyDisc = "disc";

		[Register ("METADATA_KEY_DURATION")]
		public const string MetadataKeyDuration = "duration";

		[Register ("METADATA_KEY_ENCODED_BY")]
		public const string MetadataKeyEncodedBy = "encoded_by";

		[Register ("METADATA_KEY_ENCODER")]
		public const string MetadataKeyEncoder = "encoder";

		[Register ("METADATA_KEY_FILENAME")]
		public const string MetadataKeyFilename = "filename";

		[Register ("METADATA_KEY_GENRE")]
		public const string MetadataKeyGenre = "genre";

		[Register ("METADATA_KEY_HAS_AUDIO")]
		public const string MetadataKeyHasAudio = "has_audio";

		[Register ("METADATA_KEY_HAS_VIDEO")]
		public const string MetadataKeyHasVideo = "has_video";

		[Register ("METADATA_KEY_LANGUAGE")]
		public const string MetadataKeyLanguage = "language";

		[Register ("METADATA_KEY_NUM_TRACKS")]
		public const string MetadataKeyNumTracks = "num_tracks";

		[Register ("METADATA_KEY_PERFORMER")]
		public const string MetadataKeyPerformer = "performer";

		[Register ("METADATA_KEY_PUBLISHER")]
		public const string MetadataKeyPublisher = "publisher";

		[Register ("METADATA_KEY_SERVICE_NAME")]
		public const string MetadataKeyServiceName = "service_name";

		[Register ("METADATA_KEY_SERVICE_PROVIDER")]
		public const string MetadataKeyServiceProvider = "service_provider";

		[Register ("METADATA_KEY_TITLE")]
		public const string MetadataKeyTitle = "title";

		[Register ("METADATA_KEY_TRACK")]
		public const string MetadataKeyTrack = "track";

		/// <summary>
		/// The key string "bitrate" is not derived from the constant name, so lookups must use the
		/// value rather than a lowercased name.
		/// </summary>
		[Register ("METADATA_KEY_VARIANT_BITRATE")]
		public const string MetadataKeyVariantBitrate = "bitrate";

		[Register ("METADATA_KEY_VIDEO_CODEC")]
		public const string MetadataKeyVideoCodec = "video_codec";

		[Register ("METADATA_KEY_VIDEO_HEIGHT")]
		public const string MetadataKeyVideoHeight = "height";

		/// <summary>
		/// As with the bitrate key, the value "rotate" differs from the name suffix.
		/// </summary>
		[Register ("METADATA_KEY_VIDEO_ROTATION")]
		public const string MetadataKeyVideoRotation = "rotate";

		[Register ("METADATA_KEY_VIDEO_WIDTH")]
		public const string MetadataKeyVideoWidth = "width";

		/// <summary>
		/// Holds the resolved Java class reference; it stays IntPtr.Zero until the first class_ref
		/// read fills it through the ref argument.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each read calls FindClass, which resolves the class only while java_class_handle is
		/// still zero and otherwise returns the stored handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/MediaMetadataRetriever", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this tells the bound methods whether the instance is
		/// exactly this type or a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaMetadataRetriever); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
		/// reference or leaves it with the caller.
		/// </summary>
		protected MediaMetadataRetriever (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Landroid_content_Context_;

		/// <summary>
		/// The cb_ field caches the callback delegate; the id_ field is meant to cache the Java
		/// method ID for managed-to-Java calls.
		/// </summary>
		static Delegate cb_extractMetadata_Ljava_lang_String_;
		static IntPtr id_extractMetadata_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// The Register attribute names this factory; it builds the delegate on the first request
		/// and hands back the same instance afterwards.
		/// </summary>
		static Delegate GetExtractMetadata_Ljava_lang_String_Handler ()
		{
			if (cb_extractMetadata_Ljava_lang_String_ == null)
				cb_extractMetadata_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr, IntPtr> (n_ExtractMetadata_Ljava_lang_String_));
			return cb_extractMetadata_Ljava_lang_String_;
		}

		/// <summary>
		/// DoNotTransfer leaves the incoming references owned by the Java caller. NewString hands
		/// Java a new local string reference for the managed result.
		/// </summary>
		static IntPtr n_ExtractMetadata_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.MediaMetadataRetriever __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaMetadataRetriever> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ExtractMetadata (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Paired with id_getEmbeddedPicture and used only for Java-to-managed calls to
		/// GetEmbeddedPicture.
		/// </summary>
		static Delegate cb_getEmbeddedPicture;
#pragma warning disable 0169
		static Delegate GetGetEmbeddedPictureHandler ()
		{
			if (cb_getEmbeddedPicture == null)
				cb_getEmbeddedPicture = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, IntPtr> (n_GetEmbeddedPicture));
			return cb_getEmbeddedPicture;
		}

		static IntPtr n_GetEmbeddedPicture (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Galvifen.Vitamio.MediaMetadataRetriever __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaMetadataRetriever> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray builds a Java byte array from the managed bytes returned by the override.
			return JNIEnv.NewArray (__this.GetEmbeddedPicture ());
		}
#pragma warning restore 0169

		static IntPtr id_getEmbeddedPicture;
		/// <summary>
		/// "()[B" is the JNI signature for a method with no arguments returning byte[]; the third
		/// argument names the handler factory above.
		/// </summary>
		[Register ("getEmbeddedPicture", "()[B", "GetGetEmbeddedPictureHandler")]
		public virtual byte[] GetEmbeddedPicture ()
		{
			// Looks up the method ID on first use only, then reuses it for later calls on any
			// instance.
			if (id_getEmbeddedPicture == IntPtr.Zero)
				id_getEmbeddedPicture = JNIEnv.GetMethodID (class_ref, "getEmbeddedPicture", "()[B");
			try {
				// A managed subclass gets a nonvirtual call on the Java class, so the Java
				// implementation runs instead of dispatching back into the managed override. That
				// would loop through n_GetEmbeddedPicture. TransferLocalRef lets GetArray release
				// the returned local reference after copying it.
				if (GetType () == ThresholdType)
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getEmbeddedPicture), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					return (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getEmbeddedPicture", "()[B")), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Holds the callback delegate and method ID for the frame lookup that takes a long time
		/// argument.
		/// </summary>
		static Delegate cb_getFrameAtTime_J;
		static IntPtr id_getFrameAtTime_J;
#pragma warning disable 0169
		static Delegate GetGetFrameAtTime_JHandler ()
		{
			if (cb_getFrameAtTime_J == null)
				cb_getFrameAtTime_J = JNINativeWrapper.CreateDelegate (new Func<IntPtr, IntPtr, long, IntPtr> (n_GetFrameAtTime_J));
			return cb_getFrameAtTime_J;
		}

		/// <summary>
		/// The long argument arrives as a plain value and needs no conversion. ToLocalJniHandle
		/// gives Java a local reference to the object the override returns.
		/// </summary>
		static IntPtr n_GetFrameAtTime_J (IntPtr jnienv, IntPtr native__this, long p0)
		{
			global::IO.Galvifen.Vitamio.MediaMetadataRetriever __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaMetadataRetriever> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.GetFrameAtTime (p0));
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback delegate for Release, created on demand by GetReleaseHandler.
		/// </summary>
		static Delegate cb_release;
#pragma warning disable 0169
		static Delegate GetReleaseHandler ()
		{
			if (cb_release == null)
				cb_release = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr> (n_Release));
			return cb_release;
		}

		/// <summary>
		/// Java calls this when it invokes release on an object backed by a managed subclass; it
		/// forwards to the managed Release.
		/// </summary>
		static void n_Release (IntPtr jnienv, IntPtr native__this)
		{
			global::IO.Galvifen.Vitamio.MediaMetadataRetriever __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaMetadataRetriever> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Release ();
		}
#pragma warning restore 0169

		static IntPtr id_release;
		/// <summary>
		/// "()V" is the JNI signature for no arguments and no return value.
		/// </summary>
		[Register ("release", "()V", "GetReleaseHandler")]
		public virtual void Release ()
		{
			// Resolves the release method ID once and caches it in the static field.
			if (id_release == IntPtr.Zero)
				id_release = JNIEnv.GetMethodID (class_ref, "release", "()V");
			try {
				// Same exact-type check as GetEmbeddedPicture: an exact match makes a virtual
				// call, while a subclass makes a nonvirtual call so a managed Release override
				// does not re-enter itself.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_release);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "release", "()V"));
			} finally {
			}
		}

		/// <summary>
		/// The three SetDataSource overloads each get their own delegate and ID fields, keyed by
		/// their JNI parameter types.
		/// </summary>
		static Delegate cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_;
		static IntPtr id_setDataSource_Landroid_content_Context_Landroid_net_Uri_;
#pragma warning disable 0169
		static Delegate GetSetDataSource_Landroid_content_Context_Landroid_net_Uri_Handler ()
		{
			if (cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_ == null)
				cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr, IntPtr> (n_SetDataSource_Landroid_content_Context_Landroid_net_Uri_));
			return cb_setDataSource_Landroid_content_Context_Landroid_net_Uri_;
		}

		/// <summary>
		/// Both JNI arguments are wrapped as managed Context and Uri objects without taking
		/// ownership before the managed overload runs.
		/// </summary>
		static void n_SetDataSource_Landroid_content_Context_Landroid_net_Uri_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1)
		{
			global::IO.Galvifen.Vitamio.MediaMetadataRetriever __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaMetadataRetriever> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			global::Android.Net.Uri p1 = global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (native_p1, JniHandleOwnership.DoNotTransfer);
			__this.SetDataSource (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Fields for the overload that takes a Java FileDescriptor.
		/// </summary>
		static Delegate cb_setDataSource_Ljava_io_FileDescriptor_;
		static IntPtr id_setDataSource_Ljava_io_FileDescriptor_;
#pragma warning disable 0169
		static Delegate GetSetDataSource_Ljava_io_FileDescriptor_Handler ()
		{
			if (cb_setDataSource_Ljava_io_FileDescriptor_ == null)
				cb_setDataSource_Ljava_io_FileDescriptor_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetDataSource_Ljava_io_FileDescriptor_));
			return cb_setDataSource_Ljava_io_FileDescriptor_;
		}

		/// <summary>
		/// The descriptor handle is wrapped as a managed FileDescriptor and passed to the matching
		/// SetDataSource overload.
		/// </summary>
		static void n_SetDataSource_Ljava_io_FileDescriptor_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.MediaMetadataRetriever __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaMetadataRetriever> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Java.IO.FileDescriptor p0 = global::Java.Lang.Object.GetObject<global::Java.IO.FileDescriptor> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDataSource (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Fields for the overload that takes a path or URI string.
		/// </summary>
		static Delegate cb_setDataSource_Ljava_lang_String_;
		static IntPtr id_setDataSource_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetDataSource_Ljava_lang_String_Handler ()
		{
			if (cb_setDataSource_Ljava_lang_String_ == null)
				cb_setDataSource_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate (new Action<IntPtr, IntPtr, IntPtr> (n_SetDataSource_Ljava_lang_String_));
			return cb_setDataSource_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string is copied into a managed string; DoNotTransfer leaves its reference with
		/// the Java caller.
		/// </summary>
		static void n_SetDataSource_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::IO.Galvifen.Vitamio.MediaMetadataRetriever __this = global::Java.Lang.Object.GetObject<global::IO.Galvifen.Vitamio.MediaMetadataRetriever> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetDataSource (p0);
		}
#pragma warning restore 0169
	}
}

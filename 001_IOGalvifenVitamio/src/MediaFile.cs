/*
 * Exposes two Java classes to .NET as JNI wrappers: MediaFile holds integer file-type codes and a
 * protected static string read live from Java, and MediaFormat holds string keys. Each Register
 * attribute maps a member to its Java name. Both classes find their Java class lazily through
 * class_ref, which caches the handle in java_class_handle. Their parameterless constructors create
 * a Java object and attach it: for a subclass they go by the runtime type, otherwise they use a
 * constructor ID cached on first use.
 */
using Android.Runtime;
using System;
using System.Text;

namespace IO.Galvifen.Vitamio
{
    [Register("io/galvifen/vitamio/MediaFile", DoNotGenerateAcw = true)]
    public class MediaFile : Java.Lang.Object
    {
        /// <summary>
        /// The codes fall in two ranges, 1 to 14 and 701 to 719, and no value repeats, so a code
        /// maps to one constant.
        /// </summary>
        [Register ("FILE_TYPE_3GPP")]
        public const int FileType3gpp = 703;
        [Register ("FILE_TYPE_3GPP2")]
        public const int FileType3gpp2 = 704;
        [Register ("FILE_TYPE_AAC")]
        public const int FileTypeAac = 8;
        [Register ("FILE_TYPE_AMR")]
        public const int FileTypeAmr = 4;
        [Register ("FILE_TYPE_APE")]
        public const int FileTypeApe = 13;
        [Register ("FILE_TYPE_ASF")]
        public const int FileTypeAsf = 706;
        [Register ("FILE_TYPE_AVS")]
        public const int FileTypeAvs = 717;
        [Register ("FILE_TYPE_AWB")]
        public const int FileTypeAwb = 5;
        [Register ("FILE_TYPE_DIVX")]
        public const int FileTypeDivx = 713;
        [Register ("FILE_TYPE_DVD")]
        public const int FileTypeDvd = 712;
        [Register ("FILE_TYPE_FLAC")]
        public const int FileTypeFlac = 14;
        [Register ("FILE_TYPE_FLV")]
        public const int FileTypeFlv = 709;
        [Register ("FILE_TYPE_IMY")]
        public const int FileTypeImy = 12;
        [Register ("FILE_TYPE_M4A")]
        public const int FileTypeM4a = 2;
        [Register ("FILE_TYPE_M4V")]
        public const int FileTypeM4v = 702;
        [Register ("FILE_TYPE_MID")]
        public const int FileTypeMid = 10;
        [Register ("FILE_TYPE_MKA")]
        public const int FileTypeMka = 9;
        [Register ("FILE_TYPE_MKV")]
        public const int FileTypeMkv = 707;
        [Register ("FILE_TYPE_MOV")]
        public const int FileTypeMov = 710;
        [Register ("FILE_TYPE_MP2TS")]
        public const int FileTypeMp2ts = 708;
        [Register ("FILE_TYPE_MP3")]
        public const int FileTypeMp3 = 1;
        [Register ("FILE_TYPE_MP4")]
        public const int FileTypeMp4 = 701;
        [Register ("FILE_TYPE_OGG")]
        public const int FileTypeOgg = 7;
        [Register ("FILE_TYPE_OGV")]
        public const int FileTypeOgv = 714;
        [Register ("FILE_TYPE_RAW")]
        public const int FileTypeRaw = 719;
        [Register ("FILE_TYPE_RM")]
        public const int FileTypeRm = 711;
        [Register ("FILE_TYPE_SMF")]
        public const int FileTypeSmf = 11;
        [Register ("FILE_TYPE_SWF")]
        public const int FileTypeSwf = 718;
        [Register ("FILE_TYPE_VIVO")]
        public const int FileTypeVivo = 715;
        [Register ("FILE_TYPE_WAV")]
        public const int FileTypeWav = 3;
        [Register ("FILE_TYPE_WMA")]
        public const int FileTypeWma = 6;
        [Register ("FILE_TYPE_WMV")]
        public const int FileTypeWmv = 705;
        [Register ("FILE_TYPE_WTV")]
        public const int FileTypeWtv = 716;
       /// <summary>
       /// JNI field ID for sFileExtensions; zero until SFileExtensions is first read, then reused.
       /// </summary>
       private static IntPtr sFileExtensions_jfieldId;
       /// <summary>
       /// JNI method ID of the Java no-argument constructor, looked up only when an exact MediaFile
       /// is first built.
       /// </summary>
       private static IntPtr id_ctor;

       /// <summary>
       /// Wraps an existing Java reference; transfer tells the base class whether this wrapper
       /// takes ownership of that handle.
       /// </summary>
       protected MediaFile (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
       {
           
       }

       [Register (".ctor", "()V", "")]
       public MediaFile () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
       {
           // A nonzero handle means a Java object is already attached, so creating a second one
           // would orphan it.
           if (Handle != IntPtr.Zero)
               return;

           // A managed subclass has a different runtime type, so the object is created from that
           // type and the "()V" signature rather than the MediaFile constructor ID.
           if (GetType () != typeof (MediaFile)) {
               SetHandle (
                       JNIEnv.StartCreateInstance (GetType (), "()V"),
                       JniHandleOwnership.TransferLocalRef);
               // FinishCreateInstance runs the Java constructor on the allocated object; it must
               // come after SetHandle so the wrapper already owns the handle.
               JNIEnv.FinishCreateInstance (Handle, "()V");
               return;
           }

           // The ID is resolved once; later constructions skip the JNI lookup.
           if (id_ctor == IntPtr.Zero)
               id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
           // StartCreateInstance returns a local reference, and TransferLocalRef makes this
           // wrapper take it over so it is not left dangling.
           SetHandle (
                   JNIEnv.StartCreateInstance (class_ref, id_ctor),
                   JniHandleOwnership.TransferLocalRef);
           JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
       }

       [Register ("sFileExtensions")]
       protected static string SFileExtensions {
           get {
               // Same lazy pattern as id_ctor: the field is looked up by name and type signature
               // only on the first read.
               if (sFileExtensions_jfieldId == IntPtr.Zero)
                   sFileExtensions_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "sFileExtensions", "Ljava/lang/String;");
               // The value is fetched on every access, not cached, so changes made on the Java
               // side show up here.
               IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, sFileExtensions_jfieldId);
               // TransferLocalRef lets GetString take the local reference it converts, so each
               // read does not leave one behind.
               return JNIEnv.GetString (__ret, JniHandleOwnership.TransferLocalRef);
           }
       }
        /// <summary>
        /// Filled in by FindClass on the first use of class_ref and passed by ref so later calls
        /// reuse it.
        /// </summary>
        internal static IntPtr java_class_handle;
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("io/galvifen/vitamio/MediaFile", ref java_class_handle);
            }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType give the base Java.Lang.Object this binding's Java
        /// class and managed type.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (MediaFile); }
        }

        /// <summary>
        /// MediaFileType has only the wrapping constructor, so .NET code can get instances only
        /// from existing Java references.
        /// </summary>
        [Register ("io/galvifen/vitamio/MediaFile$MediaFileType", DoNotGenerateAcw = true)]
        public class MediaFileType : Java.Lang.Object
        {
            protected MediaFileType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
            {
                
            }
        }
    }

    [Register("io/galvifen/vitamio/MediaFormat", DoNotGenerateAcw = true)]
    public sealed class MediaFormat : Java.Lang.Object
    {
        /// <summary>
        /// Each key is a plain string that is passed as is. The C# name and the string do not
        /// always match word for word: KeyDuration is "durationUs" and KeyPushBlankBuffersOnStop is
        /// "push-blank-buffers-on-shutdown". Use the constant, not a string built from its name.
        /// </summary>
        [Register ("KEY_AAC_PROFILE")]
        public const string KeyAacProfile = "aac-profile";
        [Register ("KEY_BIT_RATE")]
        public const string KeyBitRate = "bitrate";
        [Register ("KEY_CHANNEL_COUNT")]
        public const string KeyChannelCount = "channel-count";
        [Register ("KEY_CHANNEL_MASK")]
        public const string KeyChannelMask = "channel-mask";
        [Register ("KEY_COLOR_FORMAT")]
        public const string KeyColorFormat = "color-format";
        [Register ("KEY_DURATION")]
        public const string KeyDuration = "durationUs";
        [Register ("KEY_FLAC_COMPRESSION_LEVEL")]
        public const string KeyFlacCompressionLevel = "flac-compression-level";
        [Register ("KEY_FRAME_RATE")]
        public const string KeyFrameRate = "frame-rate";
        [Register ("KEY_HEIGHT")]
        public const string KeyHeight = "height";
        [Register ("KEY_IS_ADTS")]
        public const string KeyIsAdts = "is-adts";
        [Register ("KEY_IS_AUTOSELECT")]
        public const string KeyIsAutoselect = "is-autoselect";
        [Register ("KEY_IS_DEFAULT")]
        public const string KeyIsDefault = "is-default";
        [Register ("KEY_IS_FORCED_SUBTITLE")]
        public const string KeyIsForcedSubtitle = "is-forced-subtitle";
        [Register ("KEY_I_FRAME_INTERVAL")]
        public const string KeyIFrameInterval = "i-frame-interval";
        [Register ("KEY_LANGUAGE")]
        public const string KeyLanguage = "language";
        [Register ("KEY_MAX_HEIGHT")]
        public const string KeyMaxHeight = "max-height";
        [Register ("KEY_MAX_INPUT_SIZE")]
        public const string KeyMaxInputSize = "max-input-size";
        [Register ("KEY_MAX_WIDTH")]
        public const string KeyMaxWidth = "max-width";
        [Register ("KEY_MIME")]
        public const string KeyMime = "mime";
        [Register ("KEY_PATH")]
        public const string KeyPath = "path";
        [Register ("KEY_PUSH_BLANK_BUFFERS_ON_STOP")]
        public const string KeyPushBlankBuffersOnStop = "push-blank-buffers-on-shutdown";
        [Register ("KEY_REPEAT_PREVIOUS_FRAME_AFTER")]
        public const string KeyRepeatPreviousFrameAfter = "repeat-previous-frame-after";
        [Register ("KEY_SAMPLE_RATE")]
        public const string KeySampleRate = "sample-rate";
        [Register ("KEY_SLICE_HEIGHT")]
        public const string KeySliceHeight = "slice-height";
        [Register ("KEY_STRIDE")]
        public const string KeyStride = "stride";
        [Register ("KEY_TITLE")]
        public const string KeyTitle = "title";
        [Register ("KEY_WIDTH")]
        public const string KeyWidth = "width";
        /// <summary>
        /// Same caching as in MediaFile, but these fields belong to MediaFormat, so each class
        /// keeps its own class handle and constructor ID.
        /// </summary>
        internal static IntPtr java_class_handle;
        private static IntPtr id_ctor;
        /// <summary>
        /// FindClass resolves this path the first time and stores the handle in java_class_handle
        /// for later calls.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return JNIEnv.FindClass ("io/galvifen/vitamio/MediaFormat", ref java_class_handle);
            }
        }

        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override Type ThresholdType {
            get { return typeof (MediaFormat); }
        }
        /// <summary>
        /// Internal, so only this assembly can wrap an existing Java reference as a MediaFormat.
        /// </summary>
        internal MediaFormat (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
        {
            
        }

        [Register (".ctor", "()V", "")]
        public MediaFormat () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // As in MediaFile, a handle that is already set means the Java object exists and
            // nothing more is created.
            if (Handle != IntPtr.Zero)
                return;

            if (GetType () != typeof (MediaFormat)) {
                SetHandle (
                        JNIEnv.StartCreateInstance (GetType (), "()V"),
                        JniHandleOwnership.TransferLocalRef);
                JNIEnv.FinishCreateInstance (Handle, "()V");
                return;
            }

            // The constructor ID is resolved lazily here and reused by every later MediaFormat
            // construction.
            if (id_ctor == IntPtr.Zero)
                id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
            // The handle is set before FinishCreateInstance so the wrapper owns the new local
            // reference before the Java constructor runs.
            SetHandle (
                    JNIEnv.StartCreateInstance (class_ref, id_ctor),
                    JniHandleOwnership.TransferLocalRef);
            JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
        }
    }
}

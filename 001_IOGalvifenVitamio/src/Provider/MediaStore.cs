using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Provider
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore']"
	[global::Android.Runtime.Register ("io/galvifen/vitamio/provider/MediaStore", DoNotGenerateAcw=true)]
	public sealed partial class MediaStore : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore']/field[@name='AUTHORITY']"
		[Register ("AUTHORITY")]
		public const string Authority = "me.galnoren.vplayer.mediaprovider";
		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore']/field[@name='CONTENT_AUTHORITY_SLASH']"
		[Register ("CONTENT_AUTHORITY_SLASH")]
		public const string ContentAuthoritySlash = "content://me.galnoren.vplayer.mediaprovider/";
		static IntPtr CONTENT_URI_jfieldId;
		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore']/field[@name='MEDIA_SCANNER_VOLUME']"
		[Register ("MEDIA_SCANNER_VOLUME")]
		public const string MediaScannerVolume = "volume";

		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		/// <summary>
		/// Method IDs for the static getMediaScannerUri and getVolumeUri calls; each is zero until
		/// its property is first read.
		/// </summary>
		static IntPtr id_getMediaScannerUri;
		static IntPtr id_getVolumeUri;

		internal MediaStore (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public MediaStore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			if (GetType () != typeof (MediaStore)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
				return;
			}

			// The constructor ID is looked up on the first construction and reused afterwards.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore']/field[@name='CONTENT_URI']"
		[Register ("CONTENT_URI")]
		public static global::Android.Net.Uri ContentUri {
			get {
				if (CONTENT_URI_jfieldId == IntPtr.Zero)
					CONTENT_URI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_URI", "Landroid/net/Uri;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_URI_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FindClass fills java_class_handle on the first call; later calls return the stored class
		/// reference.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (MediaStore); }
		}

		public static global::Android.Net.Uri MediaScannerUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore']/method[@name='getMediaScannerUri' and count(parameter)=0]"
			[Register ("getMediaScannerUri", "()Landroid/net/Uri;", "GetGetMediaScannerUriHandler")]
			get {
				// Calls the Java static method on every read; only the method ID is kept between
				// reads.
				if (id_getMediaScannerUri == IntPtr.Zero)
					id_getMediaScannerUri = JNIEnv.GetStaticMethodID (class_ref, "getMediaScannerUri", "()Landroid/net/Uri;");
				// The Java call returns a local reference, which the Uri wrapper takes over
				// through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallStaticObjectMethod (class_ref, id_getMediaScannerUri), JniHandleOwnership.TransferLocalRef);
			}
		}

		public static global::Android.Net.Uri VolumeUri {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore']/method[@name='getVolumeUri' and count(parameter)=0]"
			[Register ("getVolumeUri", "()Landroid/net/Uri;", "GetGetVolumeUriHandler")]
			get {
				// VolumeUri follows the same pattern: the method ID is cached on the first read,
				// and the Java call is made each time.
				if (id_getVolumeUri == IntPtr.Zero)
					id_getVolumeUri = JNIEnv.GetStaticMethodID (class_ref, "getVolumeUri", "()Landroid/net/Uri;");
				return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (JNIEnv.CallStaticObjectMethod (class_ref, id_getVolumeUri), JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}

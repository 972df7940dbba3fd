/*
 * Exposes a Java media-provider class to C#. Each member gets the Java class through class_ref,
 * looks up a JNI ID once and caches it in a static field, then reads or calls through JNIEnv. The
 * public constructor creates a matching Java object. ContentUri reads a Java static field on every
 * access and wraps the returned Uri.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Provider
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Audio.Media']"
	public partial class MediaStore {
		public partial class Audio {
			// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Audio.Media']"
			[global::Android.Runtime.Register ("io/galvifen/vitamio/provider/MediaStore$Audio$Media", DoNotGenerateAcw=true)]
			public sealed partial class Media : global::Java.Lang.Object {
				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Audio.Media']/field[@name='CONTENT_TYPE']"
				[Register ("CONTENT_TYPE")]
				public const string ContentType = "vnd.android.cursor.dir/audio";
				/// <summary>
				/// JNI field ID for the Java static CONTENT_URI; zero until ContentUri is first
				/// read, then reused.
				/// </summary>
				static IntPtr CONTENT_URI_jfieldId;

				/// <summary>
				/// Filled in by JNIEnv.FindClass on the first use of class_ref, so later lookups
				/// reuse the same class reference.
				/// </summary>
				internal static IntPtr java_class_handle;
				static IntPtr id_ctor;

				internal Media (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
				{
				}

				[Register (".ctor", "()V", "")]
				public Media () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
				{
					// A handle already present means the Java object exists and is attached;
					// creating another would leave two Java objects for one wrapper.
					if (Handle != IntPtr.Zero)
						return;

					if (GetType () != typeof (Media)) {
						SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
						JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
						return;
					}

					if (id_ctor == IntPtr.Zero)
						id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
				}

				// Metadata.xml XPath field reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Audio.Media']/field[@name='CONTENT_URI']"
				[Register ("CONTENT_URI")]
				public static global::Android.Net.Uri ContentUri {
					get {
						if (CONTENT_URI_jfieldId == IntPtr.Zero)
							CONTENT_URI_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CONTENT_URI", "Landroid/net/Uri;");
						// Only the field ID is cached: the value is fetched from Java on each
						// read, so a change on the Java side shows up here.
						IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, CONTENT_URI_jfieldId);
						return global::Java.Lang.Object.GetObject<global::Android.Net.Uri> (__ret, JniHandleOwnership.TransferLocalRef);
					}
				}

				internal static new IntPtr class_ref {
					get {
						return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Audio$Media", ref java_class_handle);
					}
				}

				protected override IntPtr ThresholdClass {
					get { return class_ref; }
				}

				protected override global::System.Type ThresholdType {
					get { return typeof (Media); }
				}
			}
		}
	}
}

/*
 * Binds a Java nested class that offers only construction; in C# it encloses Media and Thumbnails.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Provider
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video']"
	public partial class MediaStore {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Video']"
		[global::Android.Runtime.Register ("io/galvifen/vitamio/provider/MediaStore$Video", DoNotGenerateAcw=true)]
		public sealed partial class Video : global::Java.Lang.Object {
			internal static IntPtr java_class_handle;
			static IntPtr id_ctor;

			/// <summary>
			/// Wraps an existing Java reference; transfer decides whether this wrapper takes
			/// ownership.
			/// </summary>
			internal Video (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public Video () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				// An attached handle means the Java object already exists, so construction stops
				// here.
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Video)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
					return;
				}

				// The no-argument constructor's method ID is fetched on the first construction and
				// kept for later ones.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and the constructor call are split so SetHandle binds this wrapper to
				// the Java object before the Java constructor body runs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
			}

			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Video", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Video); }
			}
		}
	}
}

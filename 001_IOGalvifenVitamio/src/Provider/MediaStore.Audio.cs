/*
 * Binds a Java nested class that offers only construction; in C# it is the enclosing type for
 * Audio.Media.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Provider
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Audio']"
	public partial class MediaStore {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.Audio']"
		[global::Android.Runtime.Register ("io/galvifen/vitamio/provider/MediaStore$Audio", DoNotGenerateAcw=true)]
		public sealed partial class Audio : global::Java.Lang.Object {
			internal static IntPtr java_class_handle;
			static IntPtr id_ctor;

			/// <summary>
			/// Used when Java hands back an existing object: it adopts javaReference, and transfer
			/// decides whether this wrapper takes over the reference.
			/// </summary>
			internal Audio (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			[Register (".ctor", "()V", "")]
			public Audio () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				if (GetType () != typeof (Audio)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V", Array.Empty<JValue> ());
					return;
				}

				// The constructor method ID is looked up on the first construction and kept for
				// all later ones.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				// Allocation and the Java constructor call are split so that SetHandle can tie
				// this wrapper to the new object before the constructor runs.
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor, Array.Empty<JValue> ()), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, Array.Empty<JValue> ());
			}

			internal static new IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("io/galvifen/vitamio/provider/MediaStore$Audio", ref java_class_handle);
				}
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return typeof (Audio); }
			}
		}
	}
}

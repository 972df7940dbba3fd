/*
 * Makes the Java class io/galvifen/vitamio/ThumbnailUtils usable from C# through JNI, exposing its
 * size and option constants, a constructor and three static thumbnail calls. Every call goes
 * through class_ref, which finds the Java class once and caches it in java_class_handle. Each
 * static method looks up its own Java method ID on first use, keeps it in a static field, calls
 * the Java method with its arguments packed as JValue, and wraps the returned local reference as a
 * managed Bitmap.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Galvifen.Vitamio
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='ThumbnailUtils']"
	[global::Android.Runtime.Register ("io/galvifen/vitamio/ThumbnailUtils", DoNotGenerateAcw=true)]
	public class ThumbnailUtils : global::Java.Lang.Object {


		/// <summary>
		/// Each value copies the Java field registered under the same name; because they are const,
		/// callers compile the number in, so a change on the Java side reaches them only when this
		/// value is changed too.
		/// </summary>
		[Register ("OPTIONS_RECYCLE_INPUT")]
		public const int OptionsRecycleInput = 2;

		/// <summary>
		/// The mini size (426 by 320) is exactly twice the micro size (212 by 160) in both width
		/// and height.
		/// </summary>
		[Register ("TARGET_SIZE_MICRO_THUMBNAIL_HEIGHT")]
		public const int TargetSizeMicroThumbnailHeight = 160;

		[Register ("TARGET_SIZE_MICRO_THUMBNAIL_WIDTH")]
		public const int TargetSizeMicroThumbnailWidth = 212;

		[Register ("TARGET_SIZE_MINI_THUMBNAIL_HEIGHT")]
		public const int TargetSizeMiniThumbnailHeight = 320;

		[Register ("TARGET_SIZE_MINI_THUMBNAIL_WIDTH")]
		public const int TargetSizeMiniThumbnailWidth = 426;

		/// <summary>
		/// Filled through the ref argument of JNIEnv.FindClass, so the class lookup is done once
		/// and later reads reuse the stored handle.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/ThumbnailUtils", ref java_class_handle);
			}
		}

		/// <summary>
		/// These tell the Java.Lang.Object base which Java class and which managed type this
		/// wrapper is bound to.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ThumbnailUtils); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the new wrapper takes ownership
		/// of javaReference.
		/// </summary>
		protected ThumbnailUtils (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='ThumbnailUtils']/constructor[@name='ThumbnailUtils' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public ThumbnailUtils () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means a Java object exists for this instance, so a second one
			// is not created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a managed subclass, the Java object is created from the runtime type, so it
				// matches the subclass rather than this class.
				if (GetType () != typeof (ThumbnailUtils)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				// The constructor's method ID is looked up once and kept in id_ctor for later
				// instances.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_createVideoThumbnail_Landroid_content_Context_Ljava_lang_String_I;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='ThumbnailUtils']/method[@name='createVideoThumbnail' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("createVideoThumbnail", "(Landroid/content/Context;Ljava/lang/String;I)Landroid/graphics/Bitmap;", "GetCreateVideoThumbnail_Landroid_content_Context_Ljava_lang_String_IHandler")]
		public static unsafe global::Android.Graphics.Bitmap CreateVideoThumbnail (global::Android.Content.Context context, string filePath, int kind)
		{
			// The method ID is resolved on the first call only; later calls reuse the static
			// field.
			if (id_createVideoThumbnail_Landroid_content_Context_Ljava_lang_String_I == IntPtr.Zero)
				id_createVideoThumbnail_Landroid_content_Context_Ljava_lang_String_I = JNIEnv.GetStaticMethodID (class_ref, "createVideoThumbnail", "(Landroid/content/Context;Ljava/lang/String;I)Landroid/graphics/Bitmap;");
			// The path becomes a Java string local reference, which the finally block deletes
			// whether or not the call throws.
			IntPtr native_filePath = JNIEnv.NewString (filePath);
			try {
				// context goes over as its Java handle, and kind is passed on unchanged as a Java
				// int.
				IntPtr __ret = JNIEnv.CallStaticObjectMethod  (class_ref, id_createVideoThumbnail_Landroid_content_Context_Ljava_lang_String_I, new JValue (context), new JValue (native_filePath), new JValue (kind));
				// TransferLocalRef hands the returned local reference to the Bitmap wrapper, so it
				// is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__ret, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_filePath);
			}
		}

		static IntPtr id_extractThumbnail_Landroid_graphics_Bitmap_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='ThumbnailUtils']/method[@name='extractThumbnail' and count(parameter)=3 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("extractThumbnail", "(Landroid/graphics/Bitmap;II)Landroid/graphics/Bitmap;", "GetExtractThumbnail_Landroid_graphics_Bitmap_IIHandler")]
		public static unsafe global::Android.Graphics.Bitmap ExtractThumbnail (global::Android.Graphics.Bitmap source, int width, int height)
		{
			// The two ExtractThumbnail overloads keep separate ID fields because their Java
			// signatures differ: (II) here and (III) in the four-argument form.
			if (id_extractThumbnail_Landroid_graphics_Bitmap_II == IntPtr.Zero)
				id_extractThumbnail_Landroid_graphics_Bitmap_II = JNIEnv.GetStaticMethodID (class_ref, "extractThumbnail", "(Landroid/graphics/Bitmap;II)Landroid/graphics/Bitmap;");
			// Only existing objects and ints are passed, so no temporary local reference needs
			// freeing here, unlike CreateVideoThumbnail.
			IntPtr __ret = JNIEnv.CallStaticObjectMethod  (class_ref, id_extractThumbnail_Landroid_graphics_Bitmap_II, new JValue (source), new JValue (width), new JValue (height));
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__ret, JniHandleOwnership.TransferLocalRef);
		}

		static IntPtr id_extractThumbnail_Landroid_graphics_Bitmap_III;
		// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio']/class[@name='ThumbnailUtils']/method[@name='extractThumbnail' and count(parameter)=4 and parameter[1][@type='android.graphics.Bitmap'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("extractThumbnail", "(Landroid/graphics/Bitmap;III)Landroid/graphics/Bitmap;", "GetExtractThumbnail_Landroid_graphics_Bitmap_IIIHandler")]
		public static unsafe global::Android.Graphics.Bitmap ExtractThumbnail (global::Android.Graphics.Bitmap source, int width, int height, int options)
		{
			// Same pattern as the three-argument overload, with options passed as a fourth int.
			if (id_extractThumbnail_Landroid_graphics_Bitmap_III == IntPtr.Zero)
				id_extractThumbnail_Landroid_graphics_Bitmap_III = JNIEnv.GetStaticMethodID (class_ref, "extractThumbnail", "(Landroid/graphics/Bitmap;III)Landroid/graphics/Bitmap;");
			IntPtr __ret = JNIEnv.CallStaticObjectMethod  (class_ref, id_extractThumbnail_Landroid_graphics_Bitmap_III, new JValue (source), new JValue (width), new JValue (height), new JValue (options));
			return global::Java.Lang.Object.GetObject<global::Android.Graphics.Bitmap> (__ret, JniHandleOwnership.TransferLocalRef);
		}

	}
}

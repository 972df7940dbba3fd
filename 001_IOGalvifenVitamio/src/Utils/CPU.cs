/*
 * Makes the Java class io/galvifen/vitamio/utils/CPU usable from C# through JNI, exposing its
 * feature constants and three static queries as read-only properties. Every call goes through
 * class_ref, which finds the Java class once and caches it in java_class_handle. Each property
 * getter caches only its Java method ID; the value itself is fetched from Java again on every
 * read. Feature, FeatureString and IsDroidXDroid2 share no state beyond the class handle and can
 * be read in any order.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Galvifen.Vitamio.Utils
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.utils']/class[@name='CPU']"
	[global::Android.Runtime.Register ("io/galvifen/vitamio/utils/CPU", DoNotGenerateAcw=true)]
	public class CPU : global::Java.Lang.Object {


		/// <summary>
		/// The constants are 1, 2, 4, 8, 16, 32, 64 and 128, each a distinct single bit, so any
		/// combination fits in one int; for example FeatureArmV7a with FeatureArmNeon is 8 | 32 =
		/// 40.
		/// </summary>
		[Register ("FEATURE_ARM_NEON")]
		public const int FeatureArmNeon = 32;

		[Register ("FEATURE_ARM_V5TE")]
		public const int FeatureArmV5te = 1;

		[Register ("FEATURE_ARM_V6")]
		public const int FeatureArmV6 = 2;

		[Register ("FEATURE_ARM_V7A")]
		public const int FeatureArmV7a = 8;

		[Register ("FEATURE_ARM_VFP")]
		public const int FeatureArmVfp = 4;

		[Register ("FEATURE_ARM_VFPV3")]
		public const int FeatureArmVfpv3 = 16;

		[Register ("FEATURE_MIPS")]
		public const int FeatureMips = 128;

		[Register ("FEATURE_X86")]
		public const int FeatureX86 = 64;

		/// <summary>
		/// Written by JNIEnv.FindClass through its ref argument, so the lookup happens once and
		/// later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/utils/CPU", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (CPU); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer decides whether the wrapper takes ownership of
		/// javaReference.
		/// </summary>
		protected CPU (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='io.galvifen.vitamio.utils']/class[@name='CPU']/constructor[@name='CPU' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public CPU () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An already set handle means the Java object exists, so creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass gets its Java object created from its own runtime type
				// instead of this class.
				if (GetType () != typeof (CPU)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V"), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}

				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		static IntPtr id_getFeature;
		/// <summary>
		/// The method ID is cached, but the int result is not; each read makes a new JNI call.
		/// </summary>
		public static unsafe int Feature {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.utils']/class[@name='CPU']/method[@name='getFeature' and count(parameter)=0]"
			[Register ("getFeature", "()I", "GetGetFeatureHandler")]
			get {
				if (id_getFeature == IntPtr.Zero)
					id_getFeature = JNIEnv.GetStaticMethodID (class_ref, "getFeature", "()I");
				try {
					return JNIEnv.CallStaticIntMethod  (class_ref, id_getFeature);
				} finally {
				}
			}
		}

		static IntPtr id_getFeatureString;
		public static unsafe string FeatureString {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.utils']/class[@name='CPU']/method[@name='getFeatureString' and count(parameter)=0]"
			[Register ("getFeatureString", "()Ljava/lang/String;", "GetGetFeatureStringHandler")]
			get {
				if (id_getFeatureString == IntPtr.Zero)
					id_getFeatureString = JNIEnv.GetStaticMethodID (class_ref, "getFeatureString", "()Ljava/lang/String;");
				try {
					 // JNIEnv.GetString copies the returned Java string into a managed string and,
					 // with TransferLocalRef, takes over the local reference.
					 return JNIEnv.GetString (JNIEnv.CallStaticObjectMethod  (class_ref, id_getFeatureString), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		static IntPtr id_isDroidXDroid2;
		public static unsafe bool IsDroidXDroid2 {
			// Metadata.xml XPath method reference: path="/api/package[@name='io.galvifen.vitamio.utils']/class[@name='CPU']/method[@name='isDroidXDroid2' and count(parameter)=0]"
			[Register ("isDroidXDroid2", "()Z", "GetIsDroidXDroid2Handler")]
			get {
				// The ID is resolved once; the Java boolean comes back as a C# bool on every read.
				if (id_isDroidXDroid2 == IntPtr.Zero)
					id_isDroidXDroid2 = JNIEnv.GetStaticMethodID (class_ref, "isDroidXDroid2", "()Z");
				try {
					return JNIEnv.CallStaticBooleanMethod  (class_ref, id_isDroidXDroid2);
				} finally {
				}
			}
		}

	}
}

/*
 * Wraps a Java ad class for .NET over JNI, reporting its own Java class and managed type to the
 * inherited wrapper.
 */
using System;
using Android.Runtime;
using Android.Views;

namespace Com.Privotix.Ads
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixVideoInterstitialAd']"
	[global::Android.Runtime.Register ("com/privotix/ads/PrivotixVideoInterstitialAd", DoNotGenerateAcw=true)]
	public class PrivotixVideoInterstitialAd : global::Com.Privotix.Ads.PrivotixInterstitialAd
	{
		/// <summary>
		/// Cached Java class reference, filled on the first class_ref read; new hides the base
		/// class's copy so each class keeps its own.
		/// </summary>
		internal static new IntPtr java_class_handle;
		internal static new IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/privotix/ads/PrivotixVideoInterstitialAd", ref java_class_handle);
			}
		}

		static IntPtr id_ctor_Landroid_app_Activity_Ljava_lang_String_Ljava_lang_String_;

		/// <summary>
		/// Wraps an existing Java object; transfer decides who owns the reference.
		/// </summary>
		protected PrivotixVideoInterstitialAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override Type ThresholdType {
			get {
				return typeof (PrivotixVideoInterstitialAd);
			}
		}
	}
}

/*
 * Exposes a Java ad-size class to C# through JNI. Each property or method looks up and caches a
 * Java field or method ID on first use, invokes it on the class or on the wrapped Java object, and
 * converts the result to a managed value. The static size properties read Java static fields of
 * this same type. The instance members forward to Java getters and to helpers for best-size
 * selection and pixel conversion. Every instance member makes a virtual call when the object is
 * exactly this type and a non-virtual call otherwise, so managed subclasses can override without
 * recursion; the n_ callbacks and their handler factories carry calls the other way, from Java
 * into managed overrides.
 */
using System;
using System.Runtime.CompilerServices;

using Android.Runtime;

namespace Com.Privotix.Ads
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']"
	[global::Android.Runtime.Register ("com/privotix/ads/PrivotixAdSize", DoNotGenerateAcw=true)]
	public partial class PrivotixAdSize : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='AUTO_HEIGHT']"
		[Register ("AUTO_HEIGHT")]
		public const int AutoHeight = -1;

		/// <summary>
		/// Cached JNI field ID for the Java BANNER static. Zero means it has not been looked up
		/// yet, and the same rule holds for every *_jfieldId below.
		/// </summary>
		static IntPtr BANNER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='BANNER']"
		[Register ("BANNER")]
		public static global::Com.Privotix.Ads.PrivotixAdSize Banner {
			// Only the field ID is cached. The static field itself is read from Java on every get,
			// so a value changed on the Java side is seen on the next read.
			get {
				if (BANNER_jfieldId == IntPtr.Zero)
					BANNER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "BANNER", "Lcom/privotix/ads/PrivotixAdSize;");
				// class_ref is passed here, so the class lookup may also run on this first read if
				// nothing else in the class has been used yet.
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, BANNER_jfieldId);
				// TransferLocalRef hands the local reference returned by GetStaticObjectField to
				// the wrapper, which releases it, so the caller has nothing to delete.
				return global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='FULL_WIDTH']"
		[Register ("FULL_WIDTH")]
		public const int FullWidth = -2;

		/// <summary>
		/// Field ID for IAB_BANNER, looked up lazily like the others. The descriptor
		/// Lcom/privotix/ads/PrivotixAdSize; must match the Java field's declared type or the
		/// lookup fails.
		/// </summary>
		static IntPtr IAB_BANNER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='IAB_BANNER']"
		[Register ("IAB_BANNER")]
		public static global::Com.Privotix.Ads.PrivotixAdSize IabBanner {
			// Same read path as Banner: cache the ID once, fetch the current static value, then
			// wrap it.
			get {
				if (IAB_BANNER_jfieldId == IntPtr.Zero)
					IAB_BANNER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IAB_BANNER", "Lcom/privotix/ads/PrivotixAdSize;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IAB_BANNER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for IAB_LEADERBOARD, filled in on the first read of IabLeaderboard.
		/// </summary>
		static IntPtr IAB_LEADERBOARD_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='IAB_LEADERBOARD']"
		[Register ("IAB_LEADERBOARD")]
		public static global::Com.Privotix.Ads.PrivotixAdSize IabLeaderboard {
			get {
				if (IAB_LEADERBOARD_jfieldId == IntPtr.Zero)
					IAB_LEADERBOARD_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IAB_LEADERBOARD", "Lcom/privotix/ads/PrivotixAdSize;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IAB_LEADERBOARD_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for IAB_MRECT, filled in on the first read of IabMrect.
		/// </summary>
		static IntPtr IAB_MRECT_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='IAB_MRECT']"
		[Register ("IAB_MRECT")]
		public static global::Com.Privotix.Ads.PrivotixAdSize IabMrect {
			get {
				if (IAB_MRECT_jfieldId == IntPtr.Zero)
					IAB_MRECT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IAB_MRECT", "Lcom/privotix/ads/PrivotixAdSize;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IAB_MRECT_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Field ID for IAB_WIDE_SKYSCRAPER, filled in on the first read of IabWideSkyscraper.
		/// </summary>
		static IntPtr IAB_WIDE_SKYSCRAPER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='IAB_WIDE_SKYSCRAPER']"
		[Register ("IAB_WIDE_SKYSCRAPER")]
		public static global::Com.Privotix.Ads.PrivotixAdSize IabWideSkyscraper {
			get {
				if (IAB_WIDE_SKYSCRAPER_jfieldId == IntPtr.Zero)
					IAB_WIDE_SKYSCRAPER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "IAB_WIDE_SKYSCRAPER", "Lcom/privotix/ads/PrivotixAdSize;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, IAB_WIDE_SKYSCRAPER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='LANDSCAPE_AD_HEIGHT']"
		[Register ("LANDSCAPE_AD_HEIGHT")]
		public const int LandscapeAdHeight = -3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='LARGE_AD_HEIGHT']"
		[Register ("LARGE_AD_HEIGHT")]
		public const int LargeAdHeight = -4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='MIX_CUSTOME_HEIGHT']"
		[Register ("MIX_CUSTOME_HEIGHT")]
		public const string MixCustomeHeight = "mix_custom_height";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='MIX_CUSTOME_WIDTH']"
		[Register ("MIX_CUSTOME_WIDTH")]
		public const string MixCustomeWidth = "mix_custom_width";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='PORTRAIT_AD_HEIGHT']"
		[Register ("PORTRAIT_AD_HEIGHT")]
		public const int PortraitAdHeight = -5;

		/// <summary>
		/// Field ID for SMART_BANNER. It follows the same lazy pattern, and its descriptor names
		/// this class as the field type.
		/// </summary>
		static IntPtr SMART_BANNER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/field[@name='SMART_BANNER']"
		[Register ("SMART_BANNER")]
		public static global::Com.Privotix.Ads.PrivotixAdSize SmartBanner {
			get {
				if (SMART_BANNER_jfieldId == IntPtr.Zero)
					SMART_BANNER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SMART_BANNER", "Lcom/privotix/ads/PrivotixAdSize;");
				IntPtr __ret = JNIEnv.GetStaticObjectField (class_ref, SMART_BANNER_jfieldId);
				return global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (__ret, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the class reference that JNIEnv.FindClass stores through its ref argument, so the
		/// lookup by class name is needed only while this is still zero.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Every ID lookup and static field read in this class goes through here. The Java class
		/// must therefore be loadable before any member is used.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/privotix/ads/PrivotixAdSize", ref java_class_handle);
			}
		}

		/// <summary>
		/// Paired with ThresholdType to choose dispatch. A subclass instance calls Java methods
		/// non-virtually on this class reference, which reaches the Java implementation declared
		/// here.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// The exact managed type of this wrapper. A subclass reports a different GetType(), and
		/// that switches every instance member to the non-virtual path.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return typeof (PrivotixAdSize); }
		}

		/// <summary>
		/// Wraps an existing Java object, and transfer says whether this wrapper takes over the
		/// handle's reference. GetObject in the static properties and in FindBestSize builds
		/// wrappers through this constructor.
		/// </summary>
		protected PrivotixAdSize (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_II;

		static IntPtr id_ctor_IIZ;

		/// <summary>
		/// Cached so the marshaling delegate for getHeight is built only once. The name
		/// GetGetHeightHandler in the Register attribute on Height tells the runtime where to fetch
		/// it.
		/// </summary>
		static Delegate cb_getHeight;
#pragma warning disable 0169
		/// <summary>
		/// This factory is reached by name through the Register attribute rather than by direct C#
		/// calls, which is why warning 0169 is switched off around it.
		/// </summary>
		static Delegate GetGetHeightHandler ()
		{
			if (cb_getHeight == null)
				cb_getHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetHeight);
			return cb_getHeight;
		}

		/// <summary>
		/// Entry point when Java calls getHeight on an object with a managed override. jnienv and
		/// native__this come from the JNI call, and the result is whatever the managed Height
		/// getter returns.
		/// </summary>
		static int n_GetHeight (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer is used because the Java caller still owns native__this, so the
			// wrapper must not release it.
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Height;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for getHeight()I, cached on the first read of Height.
		/// </summary>
		static IntPtr id_getHeight;
		public virtual int Height {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/method[@name='getHeight' and count(parameter)=0]"
			[Register ("getHeight", "()I", "GetGetHeightHandler")]
			get {
				if (id_getHeight == IntPtr.Zero)
					id_getHeight = JNIEnv.GetMethodID (class_ref, "getHeight", "()I");
				try {

					// Example: on a plain PrivotixAdSize both types match, so getHeight is called
					// virtually. On a managed subclass whose Height override calls base.Height, a
					// virtual call would dispatch in Java back into n_GetHeight, then into the
					// override, and loop. The non-virtual call pins the Java base version instead,
					// though its method ID is looked up on every call rather than cached.
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getHeight);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeight", "()I"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Same bridge pattern as getHeight, for isAutoHeight()Z. The delegate returns a C# bool
		/// that JNI passes on as a Java boolean.
		/// </summary>
		static Delegate cb_isAutoHeight;
#pragma warning disable 0169
		static Delegate GetIsAutoHeightHandler ()
		{
			if (cb_isAutoHeight == null)
				cb_isAutoHeight = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsAutoHeight);
			return cb_isAutoHeight;
		}

		/// <summary>
		/// Called from Java, it returns the managed IsAutoHeight, so a subclass override decides
		/// the answer Java sees.
		/// </summary>
		static bool n_IsAutoHeight (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsAutoHeight;
		}
#pragma warning restore 0169

		static IntPtr id_isAutoHeight;
		/// <summary>
		/// Nothing is stored on the managed side, so each read of IsAutoHeight is a fresh JNI call
		/// to the Java object.
		/// </summary>
		public virtual bool IsAutoHeight {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/method[@name='isAutoHeight' and count(parameter)=0]"
			[Register ("isAutoHeight", "()Z", "GetIsAutoHeightHandler")]
			get {
				if (id_isAutoHeight == IntPtr.Zero)
					id_isAutoHeight = JNIEnv.GetMethodID (class_ref, "isAutoHeight", "()Z");
				try {

					// The dispatch rule explained for Height applies here and in every instance
					// member below.
					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isAutoHeight);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isAutoHeight", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isCustomAdSize, used only when Java calls into a managed override.
		/// </summary>
		static Delegate cb_isCustomAdSize;
#pragma warning disable 0169
		static Delegate GetIsCustomAdSizeHandler ()
		{
			if (cb_isCustomAdSize == null)
				cb_isCustomAdSize = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsCustomAdSize);
			return cb_isCustomAdSize;
		}

		static bool n_IsCustomAdSize (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsCustomAdSize;
		}
#pragma warning restore 0169

		static IntPtr id_isCustomAdSize;
		/// <summary>
		/// The value comes entirely from the Java object's isCustomAdSize; the managed side only
		/// forwards it.
		/// </summary>
		public virtual bool IsCustomAdSize {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/method[@name='isCustomAdSize' and count(parameter)=0]"
			[Register ("isCustomAdSize", "()Z", "GetIsCustomAdSizeHandler")]
			get {
				if (id_isCustomAdSize == IntPtr.Zero)
					id_isCustomAdSize = JNIEnv.GetMethodID (class_ref, "isCustomAdSize", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isCustomAdSize);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isCustomAdSize", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isFullWidth, built the first time the runtime asks
		/// GetIsFullWidthHandler for it.
		/// </summary>
		static Delegate cb_isFullWidth;
#pragma warning disable 0169
		static Delegate GetIsFullWidthHandler ()
		{
			if (cb_isFullWidth == null)
				cb_isFullWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsFullWidth);
			return cb_isFullWidth;
		}

		static bool n_IsFullWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsFullWidth;
		}
#pragma warning restore 0169

		static IntPtr id_isFullWidth;
		/// <summary>
		/// Forwards to Java isFullWidth()Z on each read, with the ID cached in id_isFullWidth.
		/// </summary>
		public virtual bool IsFullWidth {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/method[@name='isFullWidth' and count(parameter)=0]"
			[Register ("isFullWidth", "()Z", "GetIsFullWidthHandler")]
			get {
				if (id_isFullWidth == IntPtr.Zero)
					id_isFullWidth = JNIEnv.GetMethodID (class_ref, "isFullWidth", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isFullWidth);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isFullWidth", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for isMix, following the same lazy creation as the other handlers.
		/// </summary>
		static Delegate cb_isMix;
#pragma warning disable 0169
		static Delegate GetIsMixHandler ()
		{
			if (cb_isMix == null)
				cb_isMix = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsMix);
			return cb_isMix;
		}

		static bool n_IsMix (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsMix;
		}
#pragma warning restore 0169

		static IntPtr id_isMix;
		/// <summary>
		/// Forwards to Java isMix()Z. It is read fresh each time, so its value can differ between
		/// reads if the Java object changes.
		/// </summary>
		public virtual bool IsMix {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/method[@name='isMix' and count(parameter)=0]"
			[Register ("isMix", "()Z", "GetIsMixHandler")]
			get {
				if (id_isMix == IntPtr.Zero)
					id_isMix = JNIEnv.GetMethodID (class_ref, "isMix", "()Z");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallBooleanMethod  (Handle, id_isMix);
					else
						return JNIEnv.CallNonvirtualBooleanMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isMix", "()Z"));
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getMixModeCustomStr. The return is a reference type, so it crosses
		/// JNI as an IntPtr handle rather than a value.
		/// </summary>
		static Delegate cb_getMixModeCustomStr;
#pragma warning disable 0169
		static Delegate GetGetMixModeCustomStrHandler ()
		{
			if (cb_getMixModeCustomStr == null)
				cb_getMixModeCustomStr = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetMixModeCustomStr);
			return cb_getMixModeCustomStr;
		}

		/// <summary>
		/// Turns the managed string result into a new Java string local reference, which is handed
		/// back to the Java caller.
		/// </summary>
		static IntPtr n_GetMixModeCustomStr (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.MixModeCustomStr);
		}
#pragma warning restore 0169

		static IntPtr id_getMixModeCustomStr;
		/// <summary>
		/// Read through getMixModeCustomStr()Ljava/lang/String; on each access; only the method ID
		/// is cached.
		/// </summary>
		public virtual string MixModeCustomStr {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/method[@name='getMixModeCustomStr' and count(parameter)=0]"
			[Register ("getMixModeCustomStr", "()Ljava/lang/String;", "GetGetMixModeCustomStrHandler")]
			get {
				if (id_getMixModeCustomStr == IntPtr.Zero)
					id_getMixModeCustomStr = JNIEnv.GetMethodID (class_ref, "getMixModeCustomStr", "()Ljava/lang/String;");
				try {

					// GetString converts the returned jstring into a C# string, and
					// TransferLocalRef lets it delete the local reference afterwards.
					if (GetType () == ThresholdType)
						return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getMixModeCustomStr), JniHandleOwnership.TransferLocalRef);
					else
						return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getMixModeCustomStr", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Callback cache for getWidth, the counterpart of cb_getHeight.
		/// </summary>
		static Delegate cb_getWidth;
#pragma warning disable 0169
		static Delegate GetGetWidthHandler ()
		{
			if (cb_getWidth == null)
				cb_getWidth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetWidth);
			return cb_getWidth;
		}

		static int n_GetWidth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Width;
		}
#pragma warning restore 0169

		static IntPtr id_getWidth;
		/// <summary>
		/// Returns the Java getWidth int unchanged. No conversion to pixels happens here, unlike
		/// GetWidthInPixels, which takes a Context.
		/// </summary>
		public virtual int Width {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/class[@name='PrivotixAdSize']/method[@name='getWidth' and count(parameter)=0]"
			[Register ("getWidth", "()I", "GetGetWidthHandler")]
			get {
				if (id_getWidth == IntPtr.Zero)
					id_getWidth = JNIEnv.GetMethodID (class_ref, "getWidth", "()I");
				try {

					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod  (Handle, id_getWidth);
					else
						return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWidth", "()I"));
				} finally {
				}
			}
		}

		static IntPtr id_convertDpToPixel_FLandroid_content_Context_;

		static IntPtr id_convertPixelsToDp_FLandroid_content_Context_;

		/// <summary>
		/// Callback cache for findBestSize. Its delegate takes the array as a third IntPtr after
		/// jnienv and this.
		/// </summary>
		static Delegate cb_findBestSize_arrayLcom_privotix_ads_PrivotixAdSize_;
#pragma warning disable 0169
		static Delegate GetFindBestSize_arrayLcom_privotix_ads_PrivotixAdSize_Handler ()
		{
			if (cb_findBestSize_arrayLcom_privotix_ads_PrivotixAdSize_ == null)
				cb_findBestSize_arrayLcom_privotix_ads_PrivotixAdSize_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_FindBestSize_arrayLcom_privotix_ads_PrivotixAdSize_);
			return cb_findBestSize_arrayLcom_privotix_ads_PrivotixAdSize_;
		}

		/// <summary>
		/// Called when Java invokes findBestSize on an object with a managed override. The array
		/// argument is marshaled in both directions.
		/// </summary>
		static IntPtr n_FindBestSize_arrayLcom_privotix_ads_PrivotixAdSize_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetArray copies the Java array's elements into a new managed array, so the override
			// works on a copy rather than on the Java array itself.
			global::Com.Privotix.Ads.PrivotixAdSize[] p0 = (global::Com.Privotix.Ads.PrivotixAdSize[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (global::Com.Privotix.Ads.PrivotixAdSize));
			// ToLocalJniHandle gives Java a local reference to the size chosen by the managed
			// method.
			IntPtr __ret = JNIEnv.ToLocalJniHandle ( __this.FindBestSize (p0));
			// Writes the managed array back into the Java array so element changes made by the
			// override reach the Java caller. This is skipped when Java passed null.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method ID for findBestSize, which takes PrivotixAdSize[] and returns PrivotixAdSize.
		/// </summary>
		static IntPtr id_findBestSize_arrayLcom_privotix_ads_PrivotixAdSize_;
		[Register ("findBestSize", "([Lcom/privotix/ads/PrivotixAdSize;)Lcom/privotix/ads/PrivotixAdSize;", "GetFindBestSize_arrayLcom_privotix_ads_PrivotixAdSize_Handler")]
		public unsafe virtual global::Com.Privotix.Ads.PrivotixAdSize FindBestSize (global::Com.Privotix.Ads.PrivotixAdSize[] p0)
		{
			if (id_findBestSize_arrayLcom_privotix_ads_PrivotixAdSize_ == IntPtr.Zero)
				id_findBestSize_arrayLcom_privotix_ads_PrivotixAdSize_ = JNIEnv.GetMethodID (class_ref, "findBestSize", "([Lcom/privotix/ads/PrivotixAdSize;)Lcom/privotix/ads/PrivotixAdSize;");
			global::Com.Privotix.Ads.PrivotixAdSize __ret;
			// Copies p0 into a new Java array whose local reference becomes the argument. From
			// here on the managed array and the Java array are separate.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// One JValue slot is allocated on the stack for the single argument, so no heap
				// allocation is needed; this is why the method is unsafe.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				// The returned object is wrapped with TransferLocalRef, so the wrapper owns and
				// frees the local reference from the call.
				if (GetType () == ThresholdType)
					__ret = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (JNIEnv.CallObjectMethod (Handle, id_findBestSize_arrayLcom_privotix_ads_PrivotixAdSize_, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "findBestSize", "([Lcom/privotix/ads/PrivotixAdSize;)Lcom/privotix/ads/PrivotixAdSize;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so whenever p0 was non-null the array is
				// copied back and its reference freed on every path.
				if (p0 != null) {
					// Copies the Java array back into p0, so any element the Java method replaced
					// shows up in the caller's own array.
					JNIEnv.CopyArray (native_p0, p0);
					// Local references count against a per-frame JNI limit. Freeing this one keeps
					// repeated calls from a managed loop from piling them up.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
			return __ret;
		}

		/// <summary>
		/// Callback cache for getHeightInPixels(Context), used when a managed subclass overrides
		/// GetHeightInPixels.
		/// </summary>
		static Delegate cb_getHeightInPixels_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetHeightInPixels_Landroid_content_Context_Handler ()
		{
			if (cb_getHeightInPixels_Landroid_content_Context_ == null)
				cb_getHeightInPixels_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetHeightInPixels_Landroid_content_Context_);
			return cb_getHeightInPixels_Landroid_content_Context_;
		}

		static int n_GetHeightInPixels_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The Context arrives as a raw handle and is wrapped without taking ownership, since
			// Java still holds that reference.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetHeightInPixels (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getHeightInPixels_Landroid_content_Context_;
		/// <summary>
		/// Passes the Context to Java getHeightInPixels and returns its int. The conversion itself
		/// happens in Java, with the Context as its input.
		/// </summary>
		[Register ("getHeightInPixels", "(Landroid/content/Context;)I", "GetGetHeightInPixels_Landroid_content_Context_Handler")]
		public unsafe virtual int GetHeightInPixels (global::Android.Content.Context p0)
		{
			if (id_getHeightInPixels_Landroid_content_Context_ == IntPtr.Zero)
				id_getHeightInPixels_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getHeightInPixels", "(Landroid/content/Context;)I");
			int __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				// The JValue stores p0's JNI handle, which is the only argument passed.
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_getHeightInPixels_Landroid_content_Context_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getHeightInPixels", "(Landroid/content/Context;)I"), __args);
			} finally {
			}
			return __ret;
		}

		/// <summary>
		/// Callback cache for getWidthInPixels(Context), the width counterpart of the height
		/// callback.
		/// </summary>
		static Delegate cb_getWidthInPixels_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetWidthInPixels_Landroid_content_Context_Handler ()
		{
			if (cb_getWidthInPixels_Landroid_content_Context_ == null)
				cb_getWidthInPixels_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_GetWidthInPixels_Landroid_content_Context_);
			return cb_getWidthInPixels_Landroid_content_Context_;
		}

		static int n_GetWidthInPixels_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the Context with DoNotTransfer for the same reason as in the height callback.
			global::Android.Content.Context p0 = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.GetWidthInPixels (p0);
		}
#pragma warning restore 0169

		static IntPtr id_getWidthInPixels_Landroid_content_Context_;
		/// <summary>
		/// Same call shape as GetHeightInPixels: one Context argument in a stack JValue and an int
		/// result.
		/// </summary>
		[Register ("getWidthInPixels", "(Landroid/content/Context;)I", "GetGetWidthInPixels_Landroid_content_Context_Handler")]
		public unsafe virtual int GetWidthInPixels (global::Android.Content.Context p0)
		{
			if (id_getWidthInPixels_Landroid_content_Context_ == IntPtr.Zero)
				id_getWidthInPixels_Landroid_content_Context_ = JNIEnv.GetMethodID (class_ref, "getWidthInPixels", "(Landroid/content/Context;)I");
			int __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_getWidthInPixels_Landroid_content_Context_, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getWidthInPixels", "(Landroid/content/Context;)I"), __args);
			} finally {
			}
			return __ret;
		}

		/// <summary>
		/// Callback cache for isSizeAppropriate. The two ints are plain values, so the delegate
		/// takes them directly as int parameters.
		/// </summary>
		static Delegate cb_isSizeAppropriate_II;
#pragma warning disable 0169
		static Delegate GetIsSizeAppropriate_IIHandler ()
		{
			if (cb_isSizeAppropriate_II == null)
				cb_isSizeAppropriate_II = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int, bool>) n_IsSizeAppropriate_II);
			return cb_isSizeAppropriate_II;
		}

		/// <summary>
		/// The two ints arrive as p0 and p1 and are passed straight to the managed method in the
		/// same order.
		/// </summary>
		static bool n_IsSizeAppropriate_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Privotix.Ads.PrivotixAdSize __this = global::Java.Lang.Object.GetObject<global::Com.Privotix.Ads.PrivotixAdSize> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSizeAppropriate (p0, p1);
		}
#pragma warning restore 0169

		static IntPtr id_isSizeAppropriate_II;
		/// <summary>
		/// Asks the Java object whether the given pair of ints suits it. The meaning and order of
		/// p0 and p1 are set by the Java isSizeAppropriate.
		/// </summary>
		[Register ("isSizeAppropriate", "(II)Z", "GetIsSizeAppropriate_IIHandler")]
		public unsafe virtual bool IsSizeAppropriate (int p0, int p1)
		{
			if (id_isSizeAppropriate_II == IntPtr.Zero)
				id_isSizeAppropriate_II = JNIEnv.GetMethodID (class_ref, "isSizeAppropriate", "(II)Z");
			bool __ret;
			try {
				// Two JValue slots are filled in parameter order, so __args[0] is p0 and __args[1]
				// is p1; swapping them would swap what Java receives.
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (p0);
				__args [1] = new JValue (p1);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_isSizeAppropriate_II, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isSizeAppropriate", "(II)Z"), __args);
			} finally {
			}
			// The Java boolean result, from whichever dispatch branch ran, is returned unchanged.
			return __ret;
		}
	}
}

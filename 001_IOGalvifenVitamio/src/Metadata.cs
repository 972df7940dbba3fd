/*
 * Exposes a Java metadata class to managed Android code. The integer constants mirror the Java
 * class's static fields, and each getter, Has and Parse forward their call over JNI to the Java
 * object behind Handle. Method IDs and the class reference are looked up on first use and cached
 * in static fields, so only the first call of each member pays for the lookup. The Native
 * Callbacks region handles calls in the opposite direction. When Java invokes one of these methods
 * on a managed subclass's peer, the registered handler finds the managed object, calls the virtual
 * C# method, and converts the result back into a JNI value.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace IO.Galvifen.Vitamio {
	[Register ("io/galvifen/vitamio/Metadata", DoNotGenerateAcw = true)]
	public partial class Metadata : Java.Lang.Object {

		#region Constants

		/// <summary>
		/// Each Register attribute names the Java static field the constant mirrors. The values are
		/// compiled into callers as literals, so they only agree with the Java side while both are
		/// kept equal by hand.
		/// </summary>
		[Register ("ALBUM")]
		public const int Album = 4;
		[Register ("ALBUM_ART")]
		public const int AlbumArt = 14;
		[Register ("ANY")]
		public const int Any = 0;
		[Register ("ARTIST")]
		public const int Artist = 5;
		[Register ("AUDIO_BIT_RATE")]
		public const int AudioBitRate = 18;
		[Register ("AUDIO_CODEC")]
		public const int AudioCodec = 23;
		[Register ("AUDIO_SAMPLE_RATE")]
		public const int AudioSampleRate = 20;
		[Register ("AUTHOR")]
		public const int Author = 6;
		[Register ("BIT_RATE")]
		public const int BitRate = 17;
		[Register ("CD_TRACK_MAX")]
		public const int CdTrackMax = 12;
		[Register ("CD_TRACK_NUM")]
		public const int CdTrackNum = 11;
		[Register ("COMMENT")]
		public const int Comment = 2;
		[Register ("COMPOSER")]
		public const int Composer = 7;
		[Register ("COPYRIGHT")]
		public const int Copyright = 3;
		[Register ("DATE")]
		public const int Date = 9;
		[Register ("DRM_CRIPPLED")]
		public const int DrmCrippled = 28;
		[Register ("DURATION")]
		public const int Duration = 10;
		[Register ("GENRE")]
		public const int Genre = 8;
		[Register ("LENGTH")]
		public const int Length = 16;
		[Register ("MIME_TYPE")]
		public const int MimeType = 22;
		[Register ("NUM_TRACKS")]
		public const int NumTracks = 27;
		[Register ("PAUSE_AVAILABLE")]
		public const int PauseAvailable = 29;
		[Register ("RATING")]
		public const int Rating = 13;
		[Register ("SEEK_AVAILABLE")]
		public const int SeekAvailable = 32;
		[Register ("SEEK_BACKWARD_AVAILABLE")]
		public const int SeekBackwardAvailable = 30;
		[Register ("SEEK_FORWARD_AVAILABLE")]
		public const int SeekForwardAvailable = 31;
		[Register ("TITLE")]
		public const int Title = 1;
		[Register ("VIDEO_BIT_RATE")]
		public const int VideoBitRate = 19;
		[Register ("VIDEO_CODEC")]
		public const int VideoCodec = 24;
		[Register ("VIDEO_FRAME")]
		public const int VideoFrame = 15;
		[Register ("VIDEO_FRAME_RATE")]
		public const int VideoFrameRate = 21;
		[Register ("VIDEO_HEIGHT")]
		public const int VideoHeight = 25;
		[Register ("VIDEO_WIDTH")]
		public const int VideoWidth = 26;

		#endregion

		#region Fields

		/// <summary>
		/// Holds the class reference that JNIEnv.FindClass fills in through class_ref on first
		/// access and reuses afterwards.
		/// </summary>
		internal static IntPtr java_class_handle;
		static IntPtr id_ctor;
		/// <summary>
		/// Keeps the callback delegate alive once its handler creates it. The matching id_ field
		/// caches the jmethodID used only by the virtual-dispatch branch.
		/// </summary>
		static Delegate cb_getBoolean_I;
		static IntPtr id_getBoolean_I;
		[Register ("getBoolean", "(I)Z", "GetGetBoolean_IHandler")]
		public unsafe virtual bool GetBoolean (int p0)
		{
			// Zero means the ID is not resolved yet. It is looked up against class_ref, the Java
			// class itself, not against a subclass.
			if (id_getBoolean_I == IntPtr.Zero)
				id_getBoolean_I = JNIEnv.GetMethodID (class_ref, "getBoolean", "(I)Z");
			bool __ret;
			try {
				// One-slot argument buffer on the stack, read by JNI only during the call below.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// When the object is exactly Metadata, a normal virtual call is enough. For a
				// managed subclass, the Java peer overrides getBoolean to call back into C#, so a
				// virtual call from a base call would loop forever. The nonvirtual call runs the
				// Java class's own implementation instead.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_getBoolean_I, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBoolean", "(I)Z"), __args);
			} finally {
			}
			return __ret;
		}
		static Delegate cb_getByteArray_I;
		static IntPtr id_getByteArray_I;
		[Register ("getByteArray", "(I)[B", "GetGetByteArray_IHandler")]
		public unsafe virtual byte[] GetByteArray (int p0)
		{
			if (id_getByteArray_I == IntPtr.Zero)
				id_getByteArray_I = JNIEnv.GetMethodID (class_ref, "getByteArray", "(I)[B");
			byte[] __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// TransferLocalRef gives the returned local reference to GetArray, which releases
				// it once the managed byte[] is produced. Repeated calls therefore do not
				// accumulate local references.
				if (GetType () == ThresholdType)
					__ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getByteArray_I, __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
				else
					__ret = (byte[]) JNIEnv.GetArray (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getByteArray", "(I)[B"), __args), JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
			return __ret;
		}
		static Delegate cb_getDouble_I;
		static IntPtr id_getDouble_I;
		[Register ("getDouble", "(I)D", "GetGetDouble_IHandler")]
		public unsafe virtual double GetDouble (int p0)
		{
			// Same lazy ID caching as GetBoolean. Only the virtual branch uses the cached ID; the
			// nonvirtual branch resolves the ID on every call.
			if (id_getDouble_I == IntPtr.Zero)
				id_getDouble_I = JNIEnv.GetMethodID (class_ref, "getDouble", "(I)D");
			double __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Signature (I)D maps the Java double straight to a C# double, so no conversion is
				// applied to the result.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallDoubleMethod (Handle, id_getDouble_I, __args);
				else
					__ret = JNIEnv.CallNonvirtualDoubleMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getDouble", "(I)D"), __args);
			} finally {
			}
			return __ret;
		}
		static Delegate cb_getInt_I;
		static IntPtr id_getInt_I;
		[Register ("getInt", "(I)I", "GetGetInt_IHandler")]
		public unsafe virtual int GetInt (int p0)
		{
			if (id_getInt_I == IntPtr.Zero)
				id_getInt_I = JNIEnv.GetMethodID (class_ref, "getInt", "(I)I");
			int __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// The int argument and result both use JNI's 32-bit int, matching C# int one to
				// one.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallIntMethod (Handle, id_getInt_I, __args);
				else
					__ret = JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getInt", "(I)I"), __args);
			} finally {
			}
			return __ret;
		}
		static Delegate cb_getLong_I;
		static IntPtr id_getLong_I;
		[Register ("getLong", "(I)J", "GetGetLong_IHandler")]
		public unsafe virtual long GetLong (int p0)
		{
			if (id_getLong_I == IntPtr.Zero)
				id_getLong_I = JNIEnv.GetMethodID (class_ref, "getLong", "(I)J");
			long __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// Signature J is a Java long, which is 64 bits like C# long, so no widening or
				// narrowing happens here.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallLongMethod (Handle, id_getLong_I, __args);
				else
					__ret = JNIEnv.CallNonvirtualLongMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getLong", "(I)J"), __args);
			} finally {
			}
			return __ret;
		}
		static Delegate cb_getString_I;
		static IntPtr id_getString_I;
		[Register ("getString", "(I)Ljava/lang/String;", "GetGetString_IHandler")]
		public unsafe virtual string GetString (int p0)
		{
			if (id_getString_I == IntPtr.Zero)
				id_getString_I = JNIEnv.GetMethodID (class_ref, "getString", "(I)Ljava/lang/String;");
			string __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				// JNIEnv.GetString takes ownership of the returned local reference and releases it
				// after building the managed string.
				if (GetType () == ThresholdType)
					__ret = JNIEnv.GetString (JNIEnv.CallObjectMethod (Handle, id_getString_I, __args), JniHandleOwnership.TransferLocalRef);
				else
					__ret = JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getString", "(I)Ljava/lang/String;"), __args), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			return __ret;
		}
		static Delegate cb_has_I;
		static IntPtr id_has_I;
		[Register ("has", "(I)Z", "GetHas_IHandler")]
		public unsafe virtual bool Has (int p0)
		{
			// Has shares the (I)Z signature with GetBoolean but resolves a different Java method
			// name, which is why it has its own cached ID.
			if (id_has_I == IntPtr.Zero)
				id_has_I = JNIEnv.GetMethodID (class_ref, "has", "(I)Z");
			bool __ret;
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_has_I, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "has", "(I)Z"), __args);
			} finally {
			}
			return __ret;
		}
		static Delegate cb_parse_Ljava_util_Map_Ljava_lang_String_;
		static IntPtr id_parse_Ljava_util_Map_Ljava_lang_String_;
		[Register ("parse", "(Ljava/util/Map;Ljava/lang/String;)Z", "GetParse_Ljava_util_Map_Ljava_lang_String_Handler")]
		public unsafe virtual bool Parse (IDictionary<byte[], byte[]> p0, string p1)
		{
			if (id_parse_Ljava_util_Map_Ljava_lang_String_ == IntPtr.Zero)
				id_parse_Ljava_util_Map_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "parse", "(Ljava/util/Map;Ljava/lang/String;)Z");
			bool __ret;
			// Both arguments become local references before the call. The finally block deletes
			// them even if the Java method throws, so repeated calls do not exhaust the local
			// reference table.
			IntPtr native_p0 = JavaDictionary<byte[], byte[]>.ToLocalJniHandle (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JValue* __args = stackalloc JValue [2];
				__args [0] = new JValue (native_p0);
				__args [1] = new JValue (native_p1);
				if (GetType () == ThresholdType)
					__ret = JNIEnv.CallBooleanMethod (Handle, id_parse_Ljava_util_Map_Ljava_lang_String_, __args);
				else
					__ret = JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "parse", "(Ljava/util/Map;Ljava/lang/String;)Z"), __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
			}
			return __ret;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Wraps an already existing Java object. The transfer value decides whether this instance
		/// takes over the passed reference or leaves it with the caller.
		/// </summary>
		protected Metadata (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {
		}

		[Register (".ctor", "()V", "")]
		public Metadata () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer) {
			// A non-zero Handle means a Java peer was already attached during construction, so
			// creating a second Java instance must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// A managed subclass needs a Java object of its own Java class, looked up from
				// GetType, so Java calls on it route back through the Native Callbacks. The cached
				// id_ctor belongs to the base Java class and would create the wrong type.
				if (GetType () != typeof (Metadata)) {
					SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V", new JValue [0]),
						JniHandleOwnership.TransferLocalRef);
					// The handle is set before FinishCreateInstance runs the Java constructor.
					// Callbacks made during construction can then find this managed object.
					JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
					return;
				}

				// Reached only for exact Metadata instances; the constructor ID is cached like the
				// method IDs.
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor, new JValue [0]),
					JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor, new JValue [0]);
			} finally {
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Every ID lookup in this class goes through this property. After the first successful
		/// FindClass it returns the reference cached in java_class_handle.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("io/galvifen/vitamio/Metadata", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType feed the GetType() == ThresholdType check in each
		/// method. They pick between virtual and nonvirtual dispatch and supply the class for the
		/// nonvirtual call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return class_ref;
			}
		}

		protected override Type ThresholdType {
			get {
				return typeof (Metadata);
			}
		}

		#endregion

		#region Native Callbacks

		/// <summary>
		/// Named in GetBoolean's Register attribute. It builds the JNI-callable delegate once and
		/// returns the same instance on later requests.
		/// </summary>
		static Delegate GetGetBoolean_IHandler () {
			if (cb_getBoolean_I == null)
				cb_getBoolean_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_GetBoolean_I);
			return cb_getBoolean_I;
		}

		/// <summary>
		/// Java owns native__this, so DoNotTransfer looks up the managed peer without taking or
		/// releasing the reference. The call is virtual, so a subclass override runs.
		/// </summary>
		static bool n_GetBoolean_I (IntPtr jnienv, IntPtr native__this, int p0) {
			Metadata __this = Java.Lang.Object.GetObject<Metadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetBoolean (p0);
		}

		static Delegate GetGetByteArray_IHandler () {
			if (cb_getByteArray_I == null)
				cb_getByteArray_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetByteArray_I);
			return cb_getByteArray_I;
		}

		/// <summary>
		/// NewArray creates a Java array from the managed result and returns it as a local
		/// reference, which becomes this native method's return value.
		/// </summary>
		static IntPtr n_GetByteArray_I (IntPtr jnienv, IntPtr native__this, int p0) {
			Metadata __this = Java.Lang.Object.GetObject<Metadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewArray (__this.GetByteArray (p0));
		}

		static Delegate GetGetDouble_IHandler () {
			if (cb_getDouble_I == null)
				cb_getDouble_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, double>) n_GetDouble_I);
			return cb_getDouble_I;
		}

		static double n_GetDouble_I (IntPtr jnienv, IntPtr native__this, int p0) {
			Metadata __this = Java.Lang.Object.GetObject<Metadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetDouble (p0);
		}

		static Delegate GetGetInt_IHandler () {
			if (cb_getInt_I == null)
				cb_getInt_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, int>) n_GetInt_I);
			return cb_getInt_I;
		}

		static int n_GetInt_I (IntPtr jnienv, IntPtr native__this, int p0) {
			Metadata __this = Java.Lang.Object.GetObject<Metadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetInt (p0);
		}

		static Delegate GetGetLong_IHandler () {
			if (cb_getLong_I == null)
				cb_getLong_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, long>) n_GetLong_I);
			return cb_getLong_I;
		}

		static long n_GetLong_I (IntPtr jnienv, IntPtr native__this, int p0) {
			Metadata __this = Java.Lang.Object.GetObject<Metadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.GetLong (p0);
		}

		static Delegate GetGetString_IHandler () {
			if (cb_getString_I == null)
				cb_getString_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_GetString_I);
			return cb_getString_I;
		}

		/// <summary>
		/// The managed string is turned into a new Java string reference that Java receives as the
		/// method's return value.
		/// </summary>
		static IntPtr n_GetString_I (IntPtr jnienv, IntPtr native__this, int p0) {
			Metadata __this = Java.Lang.Object.GetObject<Metadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.GetString (p0));
		}

		static Delegate GetHas_IHandler () {
			if (cb_has_I == null)
				cb_has_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_Has_I);
			return cb_has_I;
		}

		/// <summary>
		/// Same lookup-and-forward path as n_GetBoolean_I, ending in the virtual Has.
		/// </summary>
		static bool n_Has_I (IntPtr jnienv, IntPtr native__this, int p0) {
			Metadata __this = Java.Lang.Object.GetObject<Metadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Has (p0);
		}

		static Delegate GetParse_Ljava_util_Map_Ljava_lang_String_Handler () {
			if (cb_parse_Ljava_util_Map_Ljava_lang_String_ == null)
				cb_parse_Ljava_util_Map_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, bool>) n_Parse_Ljava_util_Map_Ljava_lang_String_);
			return cb_parse_Ljava_util_Map_Ljava_lang_String_;
		}

		/// <summary>
		/// All four handles are owned by the Java caller for the duration of the call. Each is
		/// therefore wrapped or read with DoNotTransfer and never deleted here.
		/// </summary>
		static bool n_Parse_Ljava_util_Map_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1) {
			Metadata __this = Java.Lang.Object.GetObject<Metadata> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java map as an IDictionary without copying ownership of its
			// handle.
			IDictionary<byte[], byte[]> p0 = JavaDictionary<byte[], byte[]>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			string p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			return __this.Parse (p0, p1);
		}

		#endregion
	}
}

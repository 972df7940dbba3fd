using System;
using Android.Runtime;
namespace IO.Galvifen.Vitamio {
	/// <summary>
	/// <para> interface for media file scanning client implementations </para>
	/// </summary>
	/// <java-name>
	/// io/galvifen/vitamio/MediaScannerClient
	/// </java-name>
	[Register ("io/galvifen/vitamio/MediaScannerClient", "", "IO.Galvifen.Vitamio.IMediaScannerClientInvoker")]
	public interface IMediaScannerClient : IJavaObject, IDisposable {

		#region methods
		/// <summary>
		/// The Register strings tie each method to its Java name and JNI signature; changing either
		/// breaks the call from Java.
		/// </summary>
		[Register ("addNoMediaFolder", "(Ljava/lang/String;)V", "GetAddNoMediaFolder_Ljava_lang_String_Handler:IO.Galvifen.Vitamio.IMediaScannerClientInvoker, Xamarin.Vitamio.Android.Binding")]
		/// <summary>
		/// <para>marking the folder as containing no media of any sort </para>
		/// </summary>
		void AddNoMediaFolder (string p0);

		/// <summary>
		/// "[B" marks the middle argument as a Java byte array, so it arrives as byte[] rather than
		/// a string.
		/// </summary>
		[Register ("handleStringTag", "(Ljava/lang/String;[BLjava/lang/String;)V", "GetHandleStringTag_Ljava_lang_String_arrayBLjava_lang_String_Handler:IO.Galvifen.Vitamio.IMediaScannerClientInvoker, Xamarin.Vitamio.Android.Binding")]
		/// <summary>
		/// <para>handles a string metadata tag</para>
		/// </summary>
		void HandleStringTag (string p0, byte[] p1, string p2);

		/// <summary>
		/// "JJ" means two Java longs, so both numbers cross as 64-bit values.
		/// </summary>
		[Register ("scanFile", "(Ljava/lang/String;JJ)V", "GetScanFile_Ljava_lang_String_JJHandler:IO.Galvifen.Vitamio.IMediaScannerClientInvoker, Xamarin.Vitamio.Android.Binding")]
		/// <summary>
		/// <para>scans given file </para>
		/// </summary>
		void ScanFile (string p0, long p1, long p2);

		[Register ("setMimeType", "(Ljava/lang/String;)V", "GetSetMimeType_Ljava_lang_String_Handler:IO.Galvifen.Vitamio.IMediaScannerClientInvoker, Xamarin.Vitamio.Android.Binding")]
		/// <summary>
		/// <para>set the mime type of the client</para>
		/// </summary>
		void SetMimeType (string p0);

		#endregion
	}
}

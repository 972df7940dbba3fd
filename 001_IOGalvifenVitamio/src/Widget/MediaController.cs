/*
 * Binds the Java MediaController view group and its nested MediaPlayerControl interface for .NET;
 * DoNotGenerateAcw marks a type that wraps an existing Java class, so no Java wrapper is generated
 * for it.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Widget
{
	[global::Android.Runtime.Register ("io/galvifen/vitamio/widget/MediaController", DoNotGenerateAcw=true)]
	public partial class MediaController : global::Android.Views.ViewGroup
	{
		[Register ("io/galvifen/vitamio/widget/MediaController$MediaPlayerControl", "", "IO.Galvifen.Vitamio.Widget.MediaController/IMediaPlayerControlInvoker")]
		public partial interface IMediaPlayerControl : IJavaObject, IDisposable {
		}

		protected MediaController (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

/*
 * Binds a Java type as a non-sealed class with only a protected handle-adopting constructor. It
 * can wrap an existing Java reference or be subclassed, but has no public way to create a new Java
 * object.
 */
using System;
using Android.Runtime;

namespace IO.Galvifen.Vitamio.Provider
{
	// Metadata.xml XPath class reference: path="/api/package[@name='io.galvifen.vitamio.provider']/class[@name='MediaStore.InternalThumbnails']"
	public partial class MediaStore {
		// Metadata.xml XPath interface reference: path="/api/package[@name='io.galvifen.vitamio.provider']/interface[@name='MediaStore.InternalThumbnails']"
		[global::Android.Runtime.Register ("io/galvifen/vitamio/provider/MediaStore$InternalThumbnails", DoNotGenerateAcw=true)]
		public class InternalThumbnails : global::Java.Lang.Object {
			protected InternalThumbnails (System.IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}

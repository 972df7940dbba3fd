/*
 * Managed peer for the Java class privotix/Y. Its only member is an internal constructor that
 * wraps an existing Java reference.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Com.Privotix.Ads;
using Java.Lang;
using Android.Webkit;
using Org.Apache.Http;
namespace Privotix
{
	// Metadata.xml XPath class reference: path="/api/package[@name='privotix']/class[@name='Y']"
	[global::Android.Runtime.Register ("privotix/Y", DoNotGenerateAcw=true)]
	public sealed class PrivotixNativeHandle : global::Java.Lang.Object {
	
		internal PrivotixNativeHandle (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

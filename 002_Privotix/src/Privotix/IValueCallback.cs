using System;
using Android.Runtime;
using Com.Privotix.Ads;
using Java.Interop;
using Java.Lang;
namespace Privotix
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='privotix']/interface[@name='Q']"
	[Register ("privotix/Q", "", "Privotix.IQInvoker")]
	public interface IValueCallback : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='Q']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.Object']]"
		[Register ("b", "(Ljava/lang/Object;)V", "GetB_Ljava_lang_Object_Handler:Privotix.IQInvoker, Android.SDK.Dorlator")]
		void Deliver (global::Java.Lang.Object p0);
	}
}

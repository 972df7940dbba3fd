using System;
using Android.Runtime;
using Android.Webkit;
using Com.Privotix.Ads;
using Java.Interop;
using Java.Lang;
using Org.Apache.Http;
namespace Privotix
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='privotix']/interface[@name='W']"
	[Register ("privotix/W", "", "Privotix.IWInvoker")]
	public interface IAdMessageHandler : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='W']/method[@name='a' and count(parameter)=0]"
		[Register ("a", "()V", "GetAHandler:Privotix.IWInvoker, Android.SDK.Dorlator")]
		void Activate ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='W']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)V", "GetA_Ljava_lang_String_Handler:Privotix.IWInvoker, Android.SDK.Dorlator")]
		void ActivateWithMessage (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='W']/method[@name='b' and count(parameter)=0]"
		[Register ("b", "()V", "GetBHandler:Privotix.IWInvoker, Android.SDK.Dorlator")]
		void Deactivate ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='W']/method[@name='b' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("b", "(Ljava/lang/String;)V", "GetB_Ljava_lang_String_Handler:Privotix.IWInvoker, Android.SDK.Dorlator")]
		void DeactivateWithMessage (string p0);
	}
}

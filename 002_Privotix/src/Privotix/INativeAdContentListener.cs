using System;
using Android.Runtime;
using Com.Privotix.Ads;
using Java.Interop;
namespace Privotix
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='privotix']/interface[@name='O']"
	[Register ("privotix/O", "", "Privotix.IOInvoker")]
	public interface INativeAdContentListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='O']/method[@name='onReceivedActionName' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onReceivedActionName", "(Ljava/lang/String;)V", "GetOnReceivedActionName_Ljava_lang_String_Handler:Privotix.IOInvoker, Android.SDK.Dorlator")]
		void OnReceivedActionName (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='O']/method[@name='onReceivedBody' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onReceivedBody", "(Ljava/lang/String;)V", "GetOnReceivedBody_Ljava_lang_String_Handler:Privotix.IOInvoker, Android.SDK.Dorlator")]
		void OnReceivedBody (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='O']/method[@name='onReceivedCoverImageUrl' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onReceivedCoverImageUrl", "(Ljava/lang/String;II)V", "GetOnReceivedCoverImageUrl_Ljava_lang_String_IIHandler:Privotix.IOInvoker, Android.SDK.Dorlator")]
		void OnReceivedCoverImageUrl (string p0, int p1, int p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='O']/method[@name='onReceivedIconUrl' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int'] and parameter[3][@type='int']]"
		[Register ("onReceivedIconUrl", "(Ljava/lang/String;II)V", "GetOnReceivedIconUrl_Ljava_lang_String_IIHandler:Privotix.IOInvoker, Android.SDK.Dorlator")]
		void OnReceivedIconUrl (string p0, int p1, int p2);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='O']/method[@name='onReceivedRating' and count(parameter)=2 and parameter[1][@type='double'] and parameter[2][@type='double']]"
		[Register ("onReceivedRating", "(DD)V", "GetOnReceivedRating_DDHandler:Privotix.IOInvoker, Android.SDK.Dorlator")]
		void OnReceivedRating (double p0, double p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='O']/method[@name='onReceivedSocialContext' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onReceivedSocialContext", "(Ljava/lang/String;)V", "GetOnReceivedSocialContext_Ljava_lang_String_Handler:Privotix.IOInvoker, Android.SDK.Dorlator")]
		void OnReceivedSocialContext (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='O']/method[@name='onReceivedTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onReceivedTitle", "(Ljava/lang/String;)V", "GetOnReceivedTitle_Ljava_lang_String_Handler:Privotix.IOInvoker, Android.SDK.Dorlator")]
		void OnReceivedTitle (string p0);
	}
}

using System;
using Android.Runtime;
using Android.Webkit;
using Java.Interop;
using Java.Lang;
using Org.Apache.Http;
namespace Com.Privotix.Ads
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']"
	[Register ("com/privotix/ads/DebugListener", "", "Com.Privotix.Ads.IDebugListenerInvoker")]
	public interface IDebugListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_2_1' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_2_1", "(Ljava/lang/String;I)V", "GetVT_2_1_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_2_1 (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_4_1' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_4_1", "(Ljava/lang/String;I)V", "GetVT_4_1_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_4_1 (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_4_3' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_4_3", "(Ljava/lang/String;I)V", "GetVT_4_3_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_4_3 (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_COMPLETE' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_COMPLETE", "(Ljava/lang/String;I)V", "GetVT_COMPLETE_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_COMPLETE (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_REPLAY' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_REPLAY", "(Ljava/lang/String;I)V", "GetVT_REPLAY_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_REPLAY (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='VT_START' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='int']]"
		[Register ("VT_START", "(Ljava/lang/String;I)V", "GetVT_START_Ljava_lang_String_IHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void VT_START (string p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='clickFailed' and count(parameter)=0]"
		[Register ("clickFailed", "()V", "GetClickFailedHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ClickFailed ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='clickOK' and count(parameter)=0]"
		[Register ("clickOK", "()V", "GetClickOKHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ClickOK ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='impFailed' and count(parameter)=0]"
		[Register ("impFailed", "()V", "GetImpFailedHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ImpFailed ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='DebugListener']/method[@name='impOk' and count(parameter)=0]"
		[Register ("impOk", "()V", "GetImpOkHandler:Com.Privotix.Ads.IDebugListenerInvoker, Android.SDK.Dorlator")]
		void ImpOk ();
	}
}

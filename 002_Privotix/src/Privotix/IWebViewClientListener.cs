using System;
using Android.Runtime;
using Android.Webkit;
using Com.Privotix.Ads;
using Java.Interop;
using Java.Lang;
namespace Privotix
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='privotix']/interface[@name='R']"
	[Register ("privotix/R", "", "Privotix.IRInvoker")]
	public interface IWebViewClientListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='R']/method[@name='a' and count(parameter)=4 and parameter[1][@type='android.webkit.WebView'] and parameter[2][@type='int'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='java.lang.String']]"
		[Register ("a", "(Landroid/webkit/WebView;ILjava/lang/String;Ljava/lang/String;)V", "GetA_Landroid_webkit_WebView_ILjava_lang_String_Ljava_lang_String_Handler:Privotix.IRInvoker, Android.SDK.Dorlator")]
		void OnPageEvent (global::Android.Webkit.WebView p0, int p1, string p2, string p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='R']/method[@name='a' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("a", "(II)V", "GetA_IIHandler:Privotix.IRInvoker, Android.SDK.Dorlator")]
		void OnSizeChanged (int p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='R']/method[@name='a' and count(parameter)=4 and parameter[1][@type='int'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("a", "(IIII)V", "GetA_IIIIHandler:Privotix.IRInvoker, Android.SDK.Dorlator")]
		void OnBoundsChanged (int p0, int p1, int p2, int p3);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='R']/method[@name='a' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("a", "(Ljava/lang/String;)V", "GetA_Ljava_lang_String_Handler:Privotix.IRInvoker, Android.SDK.Dorlator")]
		void OnMessage (string p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='R']/method[@name='c' and count(parameter)=0]"
		[Register ("c", "()V", "GetCHandler:Privotix.IRInvoker, Android.SDK.Dorlator")]
		void OnLoadStarted ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='R']/method[@name='d' and count(parameter)=0]"
		[Register ("d", "()V", "GetDHandler:Privotix.IRInvoker, Android.SDK.Dorlator")]
		void OnLoadFinished ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='R']/method[@name='l' and count(parameter)=0]"
		[Register ("l", "()V", "GetLHandler:Privotix.IRInvoker, Android.SDK.Dorlator")]
		void OnLifecycleEnd ();
	}
}

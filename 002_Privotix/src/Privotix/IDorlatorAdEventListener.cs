using Android.Runtime;
using Com.Privotix.Ads;
using Java.Interop;
namespace Privotix
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='privotix']/interface[@name='M']"
	[Register ("privotix/M", "", "Privotix.IMInvoker")]
	public interface IDorlatorAdEventListener : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='M']/method[@name='onControllerWebViewReady' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onControllerWebViewReady", "(II)V", "GetOnControllerWebViewReady_IIHandler:Privotix.IMInvoker, Android.SDK.Dorlator")]
		void OnControllerWebViewReady (int p0, int p1);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='M']/method[@name='onLeaveExpandMode' and count(parameter)=0]"
		[Register ("onLeaveExpandMode", "()V", "GetOnLeaveExpandModeHandler:Privotix.IMInvoker, Android.SDK.Dorlator")]
		void OnLeaveExpandMode ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='M']/method[@name='onPrepareExpandMode' and count(parameter)=0]"
		[Register ("onPrepareExpandMode", "()V", "GetOnPrepareExpandModeHandler:Privotix.IMInvoker, Android.SDK.Dorlator")]
		void OnPrepareExpandMode ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='M']/method[@name='onDorlatorAdFailed' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAdRequest.PrivotixErrorCode']]"
		[Register ("onDorlatorAdFailed", "(Lcom/privotix/ads/PrivotixAdRequest$PrivotixErrorCode;)V", "GetOnDorlatorAdFailed_Lcom_privotix_ads_PrivotixAdRequest_PrivotixErrorCode_Handler:Privotix.IMInvoker, Android.SDK.Dorlator")]
		void OnDorlatorAdFailed (global::Com.Privotix.Ads.PrivotixAdRequest.PrivotixErrorCode p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='M']/method[@name='onDorlatorAdReceived' and count(parameter)=0]"
		[Register ("onDorlatorAdReceived", "()V", "GetOnDorlatorAdReceivedHandler:Privotix.IMInvoker, Android.SDK.Dorlator")]
		void OnDorlatorAdReceived ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='M']/method[@name='onDorlatorDismiss' and count(parameter)=0]"
		[Register ("onDorlatorDismiss", "()V", "GetOnDorlatorDismissHandler:Privotix.IMInvoker, Android.SDK.Dorlator")]
		void OnDorlatorDismiss ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='M']/method[@name='onDorlatorLeaveApplication' and count(parameter)=0]"
		[Register ("onDorlatorLeaveApplication", "()V", "GetOnDorlatorLeaveApplicationHandler:Privotix.IMInvoker, Android.SDK.Dorlator")]
		void OnDorlatorLeaveApplication ();
		
		// Metadata.xml XPath method reference: path="/api/package[@name='privotix']/interface[@name='M']/method[@name='onDorlatorPresent' and count(parameter)=0]"
		[Register ("onDorlatorPresent", "()V", "GetOnDorlatorPresentHandler:Privotix.IMInvoker, Android.SDK.Dorlator")]
		void OnDorlatorPresent ();
	}
}

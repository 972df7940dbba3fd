using Android.Runtime;
using Java.Interop;
namespace Com.Privotix.Ads
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAd']"
	[Register ("com/privotix/ads/PrivotixAd", "", "Com.Privotix.Ads.IPrivotixAdInvoker")]
	public interface IPrivotixAd : IJavaObject {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAd']/method[@name='isReady' and count(parameter)=0]"
		bool IsReady {
			// The Register attribute sits on the getter because Java exposes only the isReady()
			// method, signature "()Z": no arguments, boolean result. The connector string names
			// the invoker type and assembly whose handler lets Java calls to isReady() reach a
			// managed implementation of this property.
			[Register ("isReady", "()Z", "GetIsReadyHandler:Com.Privotix.Ads.IPrivotixAdInvoker, Android.SDK.Dorlator")]
			get;
		}
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAd']/method[@name='loadAd' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAdRequest']]"
		[Register ("loadAd", "(Lcom/privotix/ads/PrivotixAdRequest;)V", "GetLoadAd_Lcom_privotix_ads_PrivotixAdRequest_Handler:Com.Privotix.Ads.IPrivotixAdInvoker, Android.SDK.Dorlator")]
		void LoadAd (global::Com.Privotix.Ads.PrivotixAdRequest p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAd']/method[@name='setAdListener' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAdListener']]"
		[Register ("setAdListener", "(Lcom/privotix/ads/PrivotixAdListener;)V", "GetSetAdListener_Lcom_privotix_ads_PrivotixAdListener_Handler:Com.Privotix.Ads.IPrivotixAdInvoker, Android.SDK.Dorlator")]
		void SetAdListener (global::Com.Privotix.Ads.IPrivotixAdListener p0);
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixAd']/method[@name='stopLoading' and count(parameter)=0]"
		[Register ("stopLoading", "()V", "GetStopLoadingHandler:Com.Privotix.Ads.IPrivotixAdInvoker, Android.SDK.Dorlator")]
		void StopLoading ();
	}
}

using Android.Runtime;
using Java.Interop;
namespace Com.Privotix.Ads
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixNativeAdListener']"
	[Register ("com/privotix/ads/PrivotixNativeAdListener", "", "Com.Privotix.Ads.IPrivotixNativeAdListenerInvoker")]
	public interface IPrivotixNativeAdListener : IPrivotixAdListener {
		
		// Metadata.xml XPath method reference: path="/api/package[@name='com.privotix.ads']/interface[@name='PrivotixNativeAdListener']/method[@name='onPrivotixAdClicked' and count(parameter)=1 and parameter[1][@type='com.privotix.ads.PrivotixAd']]"
		[Register ("onPrivotixAdClicked", "(Lcom/privotix/ads/PrivotixAd;)V", "GetOnPrivotixAdClicked_Lcom_privotix_ads_PrivotixAd_Handler:Com.Privotix.Ads.IPrivotixNativeAdListenerInvoker, Android.SDK.Dorlator")]
		void OnPrivotixAdClicked (global::Com.Privotix.Ads.IPrivotixAd p0);
	}
}

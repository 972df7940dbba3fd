/*
 * Builds the native banner for an AdsBannerView on its first attachment. It picks the wrapper from
 * the element's sdk string, shows the wrapper's view as the native control, and hands the wrapper
 * back through mainAd so shared code can reload or release it.
 */
using System;
using CommonLib;
using ProjectKR.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(AdsBannerView), typeof(AdsBannerViewRender))]
namespace ProjectKR.Android
{
	public class AdsBannerViewRender : Xamarin.Forms.Platform.Android.ViewRenderer
	{
		public AdsBannerViewRender()
		{
		}

		protected override void OnElementChanged(Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.View> e)
		{
			base.OnElementChanged(e);
			if (e.OldElement == null)
			{
				var adview = (AdsBannerView)Element;
				// This is a substring match, and admob is checked first. If neither name appears
				// in sdk, no native control is set.
				if (adview.sdk.IndexOf("admob") >= 0)
				{
                    AdmobEx customAdView = new AdmobEx(MainActivity.MainContext, adview.id);
					SetNativeControl(customAdView.ad);
					adview.mainAd = customAdView;
				}
				else if (adview.sdk.IndexOf("dorlator") >= 0)
				{
                    DorlatorEx customAdView = new DorlatorEx(MainActivity.MainContext, adview.id);
					SetNativeControl(customAdView.ad);
					adview.mainAd = customAdView;
				}
			}
		}
	}
}

/*
 * Wraps three native banner SDKs (AdMob, Privotix and Ad2iction) behind the shared IAd base, and
 * exposes the chosen banner to Xamarin.Forms through a custom renderer. Each wrapper builds its
 * native view in Init, which the constructor calls. On a load callback it records the banner's w
 * and h from App.PageWidth, sets isloaded and calls the success or fail delegate. Reload rebuilds
 * the view if Release has cleared it, resets isloaded and then requests an ad. The renderer picks
 * a wrapper from the element's sdk string, installs the wrapper's view as the native control and
 * stores the wrapper in mainAd.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Provider;
using Android.Net;
using Android.Net.Wifi;
using Android.Gms.Ads;

using Xamarin.Forms;
using BriroVel.Android;

using CommonLib;

using Com.Privotix.Ads;
using Com.Ad2iction.Mobileads;


namespace BriroVel.Android
{
	/// <summary>
	/// AdMob wrapper whose public ad field is the view the renderer hands to Xamarin.Forms.
	/// </summary>
	public class AdmobEx : IAd
	{
		public AdView ad;
		Context context;
		public AdmobEx (Context _context, string _id)
		{
			context = _context;
			id = _id;
			Init ();
		}

		public override void Init ()
		{
			// Width thresholds set the size reported before any load; for example, PageWidth 500
			// gives 468x60 and 727 still gives 468x60.
			if (App.PageWidth >= 728) {
				w = 728;
				h = 90;
			} else if (App.PageWidth >= 468) {
				w = 468;
				h = 60;
			} else {
				w = 320;
				h = 50;
			}

			// Uses the same thresholds as w/h, so the requested AdSize matches the reported slot:
			// Leaderboard for 728x90, FullBanner for 468x60, otherwise Banner for 320x50.
			var adSize = AdSize.Banner;
			if (App.PageWidth >= 728) {
				adSize = AdSize.Leaderboard;
			} else if (App.PageWidth >= 468) {
				adSize = AdSize.FullBanner;
			}
			ad = new AdView (context);
			ad.AdSize = adSize;
			ad.AdUnitId = id;
			var ls = new adlistener ();
			ls.AdLoaded += delegate {
				// Recomputed from PageWidth at load time, so the reported size follows the width
				// current then rather than the one seen in Init.
				if (App.PageWidth >= 728) {
					w = 728;
					h = 90;
				} else if (App.PageWidth >= 468) {
					w = 468;
					h = 60;
				} else {
					w = 320;
					h = 50;
				}
				isloaded = true;
				if (ReceiveAdSuccessDelegate != null) {
					ReceiveAdSuccessDelegate ();
				}
			};
			ls.AdLoadFailed += delegate {
				isloaded = false;
				if (ReceiveAdFailDelegate != null) {
					ReceiveAdFailDelegate ();
				}
			};

			ad.AdListener = ls;
		}

		public override void Release ()
		{
			if (ad != null) {
				ad.RemoveAllViews ();
				ad.Destroy ();
				ad = null;
			}
		}

		public override void Reload ()
		{
			// Rebuilding here lets Reload follow Release; without it ad is null and LoadAd throws
			// NullReferenceException.
			if(ad == null){
				Init ();
			}
			// Cleared before the request, so isloaded stays false until a load callback sets it.
			isloaded = false;
			AdRequest.Builder req = new AdRequest.Builder ();
			ad.LoadAd (req.Build ());
		}
			
		/// <summary>
		/// Turns AdListener overrides into settable delegates, so Init can attach closures that
		/// update this wrapper's fields.
		/// </summary>
		class adlistener : AdListener
		{
			public delegate void AdLoadedEvent ();

			public AdLoadedEvent AdLoaded { get; set; }

			public delegate void AdLoadFailedEvent ();

			public AdLoadFailedEvent AdLoadFailed { get; set; }

			public override void OnAdLoaded ()
			{
				base.OnAdLoaded ();
				if (this.AdLoaded != null) {
					AdLoaded ();
				}
			}

			public override void OnAdFailedToLoad (int errorCode)
			{
				base.OnAdFailedToLoad (errorCode);
				if (this.AdLoadFailed != null) {
					AdLoadFailed ();
				}
			}
		}
	}

	public class DorlatorEx : IAd
	{
		public PrivotixBanner ad;
		Context context;
		public DorlatorEx (Context _context, string _id)
		{
			context = _context;
			id = _id;
			Init ();
		}

		public override void Init ()
		{
			// The cast requires the context to be an Activity, otherwise InvalidCastException; a
			// SmartBanner is requested while w/h still come from the page-width thresholds.
			ad = new PrivotixBanner ((global::Android.App.Activity)context, id, PrivotixAdSize.SmartBanner, "TW");
			ad.PrivotixReceiveAd += delegate(object sender, PrivotixReceiveAdEventArgs e) {
				if (App.PageWidth >= 728) {
					w = 728;
					h = 90;
				} else if (App.PageWidth >= 468) {
					w = 468;
					h = 60;
				} else {
					w = 320;
					h = 50;
				}
				isloaded = true;
				if (ReceiveAdSuccessDelegate != null) {
					ReceiveAdSuccessDelegate ();
				}
			};
			ad.PrivotixFailedToReceiveAd += (object sender, PrivotixFailedToReceiveAdEventArgs e) => {
				isloaded = false;
				if (ReceiveAdFailDelegate != null) {
					ReceiveAdFailDelegate ();
				}
			};
		}

		public override void Release ()
		{
			if (ad != null) {
				ad.RemoveAllViews ();
				ad.Destroy ();
				ad = null;
			}
		}

		public override void Reload ()
		{
			if(ad == null){
				Init ();
			}
			isloaded = false;
			PrivotixAdRequest req = new PrivotixAdRequest ();
			// Enables SDK-side auto refresh on this request.
			req.SetAutoRefresh (true);
			ad.LoadAd (req);
		}
	}

	public class Ad2Ex : IAd
	{
		public Ad2ictionView ad;
		Context context;
		public Ad2Ex (Context _context, string _id)
		{
			context = _context;
			id = _id;
			Init ();
		}

		public override void Init ()
		{
			ad = new Ad2ictionView ((global::Android.App.Activity)context);
			ad.SetAdBannerId (id);
			// Only two sizes here: width 500 requests and reports 320x50, unlike the AdMob
			// thresholds.
			if (App.PageWidth >= 728) {
				ad.SetAdBannerSize ("728x90");
			} else {
				ad.SetAdBannerSize ("320x50");
			}
			ad.BannerLoaded += (object sender, Ad2ictionView.BannerLoadedEventArgs e) => {
				// Exceptions from the size logic or the success delegate are logged, not passed
				// back into the SDK callback.
				try {
					if (App.PageWidth >= 728) {
						w = 728;
						h = 90;
					} else {
						w = 320;
						h = 50;
					}
					isloaded = true;
					if (ReceiveAdSuccessDelegate != null) {
						ReceiveAdSuccessDelegate ();
					}
				} catch (Exception ex) {
					Console.WriteLine (ex.Message);
				}
			};

			ad.BannerFailed += (object sender, Ad2ictionView.BannerFailedEventArgs e) => {
				try {
					isloaded = false;
					if (ReceiveAdFailDelegate != null) {
						ReceiveAdFailDelegate ();
					}
				} catch (Exception ex) {
					Console.WriteLine (ex.Message);
				}
			};
		}

		public override void Release ()
		{
			if (ad != null) {
				ad.RemoveAllViews ();
				ad.Destroy ();
				ad = null;
			}
		}

		public override void Reload ()
		{
			if(ad == null){
				Init ();
			}
			isloaded = false;
			try {
				ad.LoadAd ();
			} catch (Exception ex) {
				Console.WriteLine (ex.Message);
			}
		}
	}

	public class AdsBannerViewRender : Xamarin.Forms.Platform.Android.ViewRenderer
	{
		public AdsBannerViewRender ()
		{
		}

		protected override void OnElementChanged (Xamarin.Forms.Platform.Android.ElementChangedEventArgs<Xamarin.Forms.View> e)
		{
			base.OnElementChanged (e);
			// A null OldElement marks the first attachment, so a native ad is built once per
			// renderer.
			if (e.OldElement == null) {
				var abv = (AdsBannerView)Element;
				// Matched as a substring in this order, so an sdk string containing both "admob"
				// and "dorlator" picks AdMob. An unmatched string leaves no native control and no
				// mainAd.
				if (abv.sdk.IndexOf ("admob") >= 0) {
					var ex = new AdmobEx (MainActivity.MainContext, abv.id);
					var nativeABV = ex.ad;
					SetNativeControl (nativeABV);
					abv.mainAd = ex;
				} else if (abv.sdk.IndexOf ("dorlator") >= 0) {
					var ex = new DorlatorEx (MainActivity.MainContext, abv.id);
					var nativeABV = ex.ad;
					SetNativeControl (nativeABV);
					abv.mainAd = ex;
				} else if (abv.sdk.IndexOf ("ad2") >= 0) {
					var ex = new Ad2Ex (MainActivity.MainContext, abv.id);
					var nativeABV = ex.ad;
					SetNativeControl (nativeABV);
					abv.mainAd = ex;
				}
			}
		}
	}
}

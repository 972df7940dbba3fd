/*
 * Wraps the Com.Privotix.Ads banner in the same IAd lifecycle as AdmobEx. The constructor stores
 * the context and id and calls Init, which builds the banner and hooks its receive and failure
 * events. Reload sends the actual request.
 */
using Android.App;
using Android.Content;

using CommonLib;
using Com.Privotix.Ads;
using Xamarin.Forms.Platform.Android;

namespace ProjectKR.Android
{
	/// <summary>
	/// Banner wrapper for the Dorlator SDK that keeps the same IAd contract as the Google banner.
	/// </summary>
	public class DorlatorEx : IAd
	{
		public PrivotixBanner ad;

		Context context;

		public DorlatorEx(Context _context, string _id)
		{
			context = _context;
			id = _id;
			Init();
		}

		public override void Init()
		{
			// The stored context is cast to Activity here, so the constructor must be given an
			// Activity context.
			ad = new PrivotixBanner
			(
				(Activity)context,
				id,
				PrivotixAdSize.SmartBanner,
				"TW"
			);

			ad.PrivotixReceiveAd += (object sender, PrivotixReceiveAdEventArgs e) =>
			{
				// w and h use the same PageWidth thresholds as AdmobEx, read each time an ad
				// arrives.
				if (App.PageWidth >= 728)
				{
					w = 728;
					h = 90;
				}
				else if (App.PageWidth >= 468)
				{
					w = 468;
					h = 60;
				}
				else
				{
					w = 320;
					h = 50;
				}
				this.isloaded = true;
				if (this.ReceiveAdSuccessDelegate != null)
				{
					this.ReceiveAdSuccessDelegate();
				}
			};
			ad.PrivotixFailedToReceiveAd += (object sender, PrivotixFailedToReceiveAdEventArgs e) =>
			{
				this.isloaded = false;
				if (this.ReceiveAdFailDelegate != null)
				{
					this.ReceiveAdFailDelegate();
				}
			};
		}

		public override void Release()
		{
			if (ad != null)
			{
				ad.RemoveAllViews();
				ad.Destroy();
				ad = null;
			}
		}
		public override void Reload()
		{
			// Release sets ad to null, so in that case Reload rebuilds the banner and its event
			// hooks first.
			if (ad == null)
			{
				Init();
			}
			this.isloaded = false;

			PrivotixAdRequest request = new PrivotixAdRequest();
			// Auto-refresh is turned on, so the receive handler may run again after this single
			// request.
			request.SetAutoRefresh(true);
			ad.LoadAd(request);
		}
	}
}

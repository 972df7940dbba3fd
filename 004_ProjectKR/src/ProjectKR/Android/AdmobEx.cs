/*
 * Wraps a Google Mobile Ads banner behind the IAd base type. The constructor stores the context
 * and unit id, then calls Init, which sizes and builds the AdView and wires a listener. No ad is
 * requested until Reload runs. Load results travel from the SDK through the nested adlistener into
 * isloaded, w, h and the ReceiveAd delegates, so callers learn of success or failure only through
 * those delegates.
 */
using Android.App;
using Android.Content;

using Android.Gms.Ads;
using CommonLib;
using Xamarin.Forms.Platform.Android;

namespace ProjectKR.Android
{
	public class AdmobEx : IAd
	{
		public AdView ad;

		Context context;

		public AdmobEx(Context _context, string _id)
		{
			context = _context;
			id = _id;
			Init();
		}

		public override void Init()
		{
			// Width thresholds pick the reported size. For example, a PageWidth of 500 is under
			// 728 but reaches 468, giving 468x60. Anything under 468 gives 320x50.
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

			// The SDK size uses the same thresholds as w and h, so the two agree at Init time.
			AdSize adsize = AdSize.Banner;
			if (App.PageWidth >= 728)
			{
				adsize = AdSize.Leaderboard;
			}
			else if (App.PageWidth >= 468)
			{
				adsize = AdSize.FullBanner;
			}

			ad = new AdView(context)
			{
				AdSize = adsize,
				AdUnitId = id
			};

			adlistener adlistener = new adlistener();
			adlistener.AdLoaded += delegate
			{
				// The size is worked out again from PageWidth as it stands when this ad arrives.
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
			adlistener.AdLoadFailed += delegate
			{
				this.isloaded = false;
				if (this.ReceiveAdFailDelegate != null)
				{
					this.ReceiveAdFailDelegate();
				}
			};

			ad.AdListener = adlistener;
		}

		/// <summary>
		/// Turns the SDK's overridable callbacks into parameterless delegates; the failure error
		/// code is not passed on.
		/// </summary>
		class adlistener : AdListener
		{
			public AdLoadedEvent AdLoaded { get; set; }
			public AdLoadFailedEvent AdLoadFailed { get; set; }

			public override void OnAdLoaded()
			{
				base.OnAdLoaded();
				if (AdLoaded != null)
				{
					AdLoaded();
				}
			}

			public override void OnAdFailedToLoad(int errorCode)
			{
				base.OnAdFailedToLoad(errorCode);
				if (AdLoadFailed != null)
				{
					AdLoadFailed();
				}

			}

			public delegate void AdLoadedEvent();
			public delegate void AdLoadFailedEvent();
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
			// Release sets ad to null, so in that case Reload first rebuilds the view through
			// Init.
			if (ad == null)
			{
				Init();
			}
			// Cleared before the request so callers see false until AdLoaded fires.
			this.isloaded = false;
			AdRequest adrequest =
				new AdRequest.Builder()
				.Build();

			ad.LoadAd(adrequest);
		}
	}
}

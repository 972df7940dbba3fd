// Stand-in for Google Mobile Ads (Android.Gms.Ads), an ad service that is not rebuilt: LoadAd reports
// "loaded" through the listener the code set, on the main thread; Show writes to the log.
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;

namespace Android.Gms.Ads
{
	public class AdSize : Java.Lang.Object
	{
		readonly string name;
		AdSize (string name) { this.name = name; }
		public static AdSize Banner { get { return new AdSize ("BANNER"); } }
		public static AdSize FullBanner { get { return new AdSize ("FULL_BANNER"); } }
		public static AdSize Leaderboard { get { return new AdSize ("LEADERBOARD"); } }
		public override string ToString () { return name; }
	}

	public class AdRequest : Java.Lang.Object
	{
		AdRequest () { }
		public class Builder : Java.Lang.Object
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public abstract class AdListener : Java.Lang.Object
	{
		public virtual void OnAdLoaded () { }
		public virtual void OnAdFailedToLoad (int errorCode) { }
	}

	public class AdView : Android.Views.ViewGroup
	{
		public AdView (Context context) : base (context) { }
		public AdSize AdSize { get; set; }
		public string AdUnitId { get; set; }
		public AdListener AdListener { get; set; }

		public void LoadAd (AdRequest request)
		{
			Logcat.Write ("I/Ads", "AdView load " + AdUnitId + " " + AdSize);
			Looper.MainLooper.Post (() => { if (AdListener != null) AdListener.OnAdLoaded (); });
		}

		public void Destroy ()
		{
			Logcat.Write ("I/Ads", "AdView destroy " + AdUnitId);
		}
	}

	public class InterstitialAd : Java.Lang.Object
	{
		public InterstitialAd (Context context) { }
		public string AdUnitId { get; set; }
		public AdListener AdListener { get; set; }
		public bool IsLoaded { get; private set; }

		public void LoadAd (AdRequest request)
		{
			Logcat.Write ("I/Ads", "InterstitialAd load " + AdUnitId);
			Looper.MainLooper.Post (() => {
				IsLoaded = true;
				if (AdListener != null)
					AdListener.OnAdLoaded ();
			});
		}

		public void Show ()
		{
			Logcat.Write ("I/Ads", "InterstitialAd show " + AdUnitId);
			IsLoaded = false;
		}
	}
}

namespace IO.Galvifen.Vitamio
{
	// Stand-in for Vitamio's check of its native libraries, a device-level part: they ship inside the app.
	public static class LibsChecker
	{
		public static bool CheckVitamioLibs (Android.App.Activity ctx)
		{
			return true;
		}
	}
}

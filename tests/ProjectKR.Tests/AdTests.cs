/*
 * Checks which ad network the app calls, using the shared phone: the banner follows the sdk named
 * in the config, the interstitial falls back to AdMob after Privotix reports no ad, and a
 * tamediaID turns episode playback into a video ad call.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.Runtime;
using Com.Privotix.Ads;
using Xamarin.Forms;
using Xunit;
using static ProjectKR.Tests.Screen;

namespace ProjectKR.Tests
{
	[Collection ("phone")]
	public class AdTests
	{
		readonly Phone phone;
		public AdTests (Phone phone) { this.phone = phone; }

		[Fact]
		public void AlbumBannerComesFromTheNetworkTheConfigNames ()
		{
			phone.Album (0);
			phone.WaitFor (() => phone.Logged ("I/Ads: AdView load ca-app-pub-3940256099942544/6300978111 BANNER"), "the AdMob banner");
			phone.WaitFor (() => App.root.detailPage.banner.IsVisible && App.root.detailPage.banner.HeightRequest == 52, "the loaded banner");
			using (phone.Serve (d => d ["config"] ["adBannerGroup"] [0] ["sdk"] = "dorlator")) {
				phone.Album (0);
				phone.WaitFor (() => phone.Logged ("new com/privotix/ads/PrivotixBanner(android/app/Activity"), "the Privotix banner");
				phone.WaitFor (() => phone.Logged ("com/privotix/ads/PrivotixBanner.loadAd("), "its load");
			}
		}

		[Fact]
		public void InterstitialMovesToTheNextNetworkWhenOneFails ()
		{
			phone.Start ();
			phone.WaitFor (() => phone.Logged ("com/privotix/ads/PrivotixInterstitialAd.loadAd("), "the Privotix interstitial");
			// The Privotix SDK answers through the listener the app set: no ad.
			string handle = Regex.Match (phone.OnMain (() => Logcat.Lines.Last (l => l.Contains ("PrivotixInterstitialAd.setAdListener("))), "@([0-9a-f]+)\\)").Groups [1].Value;
			phone.OnMain (() => Java.Lang.Object.GetObject<IPrivotixAdListener> (new IntPtr (Convert.ToInt64 (handle, 16)), JniHandleOwnership.DoNotTransfer).OnPrivotixFailedToReceiveAd (null, null));
			phone.WaitFor (() => phone.Logged ("I/Ads: InterstitialAd load ca-app-pub-3940256099942544/1033173712"), "the AdMob interstitial");
			App.OpenFullScreenAdEx ();
			phone.WaitFor (() => phone.Logged ("I/Ads: InterstitialAd show ca-app-pub-3940256099942544/1033173712"), "the ad shown");
		}

		[Fact]
		public void VideoAdIsCalledInsteadOfThePlayerWhenConfigured ()
		{
			using (phone.Serve (d => d ["config"] ["tamediaID"] = "TM-1")) {
				phone.Album (0);
				phone.OnMain (() => Tap (Find<ChapterFrame> (App.root.detailPage, f => f.Text == "1")));
				phone.Answer ("KR1", "Pick video Source");
				phone.Answer ("〉Play Now", "Next");
				// The video ad shows as App.isADPlaying plus an AdVideoStart record in the
				// server's data, and the activity stays MainActivity rather than the player.
				phone.WaitFor (() => App.isADPlaying && phone.ServerData.Contains ("AdVideoStart"), "the video ad call");
				Assert.IsType<ProjectKR.Android.MainActivity> (global::Android.App.ActivityManager.Current);
			}
		}
	}
}

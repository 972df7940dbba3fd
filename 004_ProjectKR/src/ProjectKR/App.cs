/*
 * Application entry point that holds app-wide state in static fields and picks the first page. The
 * constructor loads the account, fetches the remote config, and shows a no-connection page, a
 * VisitorRoot, or a Root inside a navigation bar. The static ad methods report an event through
 * WebIO, check config and lock state, and hand the work to the platform LocalIO service on the UI
 * thread.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace ProjectKR
{
	public class App : Application
	{
		static public Root root;
		static public Account account;
		static public NavigationPage nav;

		static public int playerHD = 2;
		static public string playerSource = string.Empty;
		static public double playerStartTime;
		static public Drama detailAlbum;
		static public List<Drama> albums;
		static public List<Drama> albumsNew;
		static public List<Drama> albumsName;
		static public OtherConfig config;
		static public int adSeed = 0;
		static public int debugPoint = 0;
		static public bool isLocked = false;
		static public string errorMessage = string.Empty;
		static public double Height;
		static public double Width;
		static public double PageHeight;
		static public double PageWidth;
		static public int lastAdShowTime = 0;
		static public bool isADPlaying = false;
		static public bool isPlaying = false;

		public App()
		{
			Config.TabNavHeight = Device.OnPlatform(44, 50, 50);
			// Width is read as it stands when the constructor runs; a static double left unset is
			// 0, so it must be set beforehand for these widths to be nonzero.
			Config.TabNavWidth = Width;
			Config.TopNavHeight = Device.OnPlatform(44, 50, 50);
			Config.TopNavWidth = Width;
			lastAdShowTime = 0;

			account = new Account ();
			account.Load ();
			// config is cleared and fetched again every time an App is built, so the check below
			// always makes the call.
			config = null;
			if (config == null) {
				config = WebIO.shared.getConfig ();
			}
			// Without config the app still starts if the account has watch history: with config
			// null and watchCnt 3, isLocked stays false and Root is shown, while every preload and
			// open ad call returns early.
			if (config == null && account.watchCnt == 0) {
				MainPage = new ContentPage {
					Content = new Label {
						HorizontalOptions = LayoutOptions.CenterAndExpand,
						VerticalOptions = LayoutOptions.CenterAndExpand,
						XAlign = TextAlignment.Center,
						YAlign = TextAlignment.Center,
						Text = "No Connection!\nTry again later\nOr restart the app." }
				};
			} else {
				isLocked = false;
				// A config location containing "NA" anywhere locks the app into VisitorRoot and
				// stops the preload and open ad calls.
				if (config != null && config.location.IndexOf ("NA") >= 0) {
					isLocked = true;
				}
				if (isLocked) {
					MainPage = new VisitorRoot();
				} else {
					root = new Root ();
					nav = new NavigationPage (root);
					nav.BarBackgroundColor = Color.FromHex ("FC75A2");
					MainPage = nav;
				}
			}
		}

		static public void PreloadFullScreenAdEx(bool isShowNow)
		{
			try {
				// The event is reported before the config and lock checks, so it is sent even when
				// no ad is preloaded.
				WebIO.shared.sendError ("AdInterstrialPreload");
				if (config == null || isLocked == true) {
					return;
				}
				// The try only covers scheduling; the LocalIO call runs later on the UI thread, so
				// its exceptions are not caught here.
				Device.BeginInvokeOnMainThread(() =>
				{
					DependencyService.Get<LocalIO>().PreloadFullScreenAd(isShowNow);
				});
			} catch (Exception ex) {
				System.Console.WriteLine("[ERROR]" + ex.Message);
				WebIO.shared.sendError ("error=PreloadFullScreenAdEx_" + ex.Message);
			}
		}

		/// <summary>
		/// Unlike the preload and open methods, the release methods skip the config and lock checks
		/// and report nothing.
		/// </summary>
		static public void FullScreenAdReleaseEx()
		{
			try {
				Device.BeginInvokeOnMainThread(() =>
				{
					DependencyService.Get<LocalIO>().FullScreenAdRelease();
				});
			} catch (Exception ex) {
				System.Console.WriteLine("[ERROR]" + ex.Message);
			}
		}

		static public void OpenFullScreenAdEx()
		{
			try {
				WebIO.shared.sendError ("AdInterstrialStart");
				if (config == null || isLocked == true) {
					return;
				}
				Device.BeginInvokeOnMainThread(() =>
				{
					DependencyService.Get<LocalIO>().OpenFullScreenAd();
				});
			} catch (Exception ex) {
				System.Console.WriteLine("[ERROR]Open Full Ad:" + ex.Message);
				WebIO.shared.sendError ("error=OpenFullScreenAdEx_" + ex.Message);
			}
		}

		static public void PreloadVideoADEx(bool isShowNow)
		{
			try {
				WebIO.shared.sendError ("AdVideoPreload");
				// Video ads also need a non-empty config.tamediaID; without it the method returns
				// after reporting.
				if (config == null || isLocked == true || config.tamediaID == null || config.tamediaID == String.Empty) {
					return;
				}
				Device.BeginInvokeOnMainThread(() =>
				{
					DependencyService.Get<LocalIO>().PreloadVideoAD(isShowNow);
				});
			} catch (Exception ex) {
				System.Console.WriteLine("[ERROR]" + ex.Message);
				WebIO.shared.sendError ("error=PreloadVideoADEx_" + ex.Message);
			}
		}

		static public void VideoADReleaseEx()
		{
			try {
				Device.BeginInvokeOnMainThread(() =>
				{
					DependencyService.Get<LocalIO>().VideoADRelease();
				});
			} catch (Exception ex) {
				System.Console.WriteLine("[ERROR]" + ex.Message);
			}
		}

		static public void OpenVideoADEx()
		{
			try {
				WebIO.shared.sendError ("AdVideoStart");
				if (config == null || isLocked == true || config.tamediaID == null || config.tamediaID == string.Empty) {
					return;
				}
				Device.BeginInvokeOnMainThread(() =>
				{
					DependencyService.Get<LocalIO>().OpenVideoAD();
				});
			} catch (Exception ex) {
				System.Console.WriteLine("[ERROR]" + ex.Message);
				WebIO.shared.sendError ("error=OpenVideoADEx_" + ex.Message);
			}
		}

		protected override void OnResume()
		{
			System.Console.WriteLine ("OnResume");
			base.OnResume();
		}

		static public Video playerVideo;
		static public int playerPartNow;
		static public int playerEP;
		static public int playerSourceCnt;
		static public string playerTitle = string.Empty;

		protected override void OnSleep()
		{
			// Saving here persists the account each time the app goes to the background.
			account.Save(true);
			System.Console.WriteLine ("OnSleep");
			base.OnSleep();
		}

		protected override void OnStart()
		{
			base.OnStart();
		}

		static public string DetailCodeNow = string.Empty;
	}
}

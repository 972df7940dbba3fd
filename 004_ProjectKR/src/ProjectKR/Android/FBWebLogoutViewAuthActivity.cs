/*
 * Android activity that logs the user out of Facebook in a full-screen WebView. OnCreate builds
 * the logout URL from the stored access token and loads it; when a page finishes loading, the
 * WebView client clears the saved Facebook token, name and id, saves the account, closes the
 * activity and refreshes the menu page. A chrome client shows load progress in the title.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Facebook;
using System;
using System.Collections.Generic;

namespace ProjectKR.Android
{
    [Activity(Label = "FBWebLogoutViewAuthActivity")]
	public class FBWebLogoutViewAuthActivity: Activity
	{
		FacebookClient fb;
		string url;

		public FBWebLogoutViewAuthActivity()
		{
		}

		class FBWebClient : WebViewClient
		{
			FBWebLogoutViewAuthActivity parentActivity;
		
			public FBWebClient(FBWebLogoutViewAuthActivity parentActivity)
			{
				this.parentActivity = parentActivity;
			}

			public override void OnPageFinished(WebView view, string url)
			{
				base.OnPageFinished (view, url);
				// This runs on every finished page, not only the last one, so the first page to
				// finish already clears the account.
				App.account.facebookToken = string.Empty;
				App.account.facebookName = string.Empty;
				App.account.facebookId = string.Empty;
				App.account.Save(true);
				parentActivity.Finish ();
				App.root.menuPage.Update ();
			}
		}

		class FBWebChromeClient : WebChromeClient
		{
			Activity mParentActivity;

			public FBWebChromeClient(Activity parentActivity)
			{
				this.mParentActivity = parentActivity;
			}

			public override void OnProgressChanged(WebView view, int newProgress)
			{
				mParentActivity.Title = String.Format("Loading {0}%", newProgress);

				// The activity progress bar runs from 0 to 10000, so 45 percent becomes 4500.
				mParentActivity.SetProgress(newProgress * 100);

				if (newProgress == 100)
				{
					mParentActivity.Title = view.Url;
				}
			}
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// Must exist before GetFacebookLogoutUrl, which calls fb.GetLogoutUrl.
			fb = new FacebookClient ();
			url = GetFacebookLogoutUrl ();
			var webView = new WebView (this);
			webView.Settings.JavaScriptEnabled = true;
			webView.Settings.SetSupportZoom (true);
			webView.Settings.BuiltInZoomControls = true;
			webView.Settings.LoadWithOverviewMode = true;
			webView.ScrollBarStyle = ScrollbarStyles.OutsideOverlay;
			webView.ScrollbarFadingEnabled = true;
			webView.VerticalScrollBarEnabled = true;
			webView.HorizontalScrollBarEnabled = true;
			webView.SetWebViewClient (new FBWebClient (this));
			webView.SetWebChromeClient(new FBWebChromeClient (this));
			AddContentView(webView, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
			webView.LoadUrl(url);
		}

		string GetFacebookLogoutUrl()
		{
			var parameters = new Dictionary<string, object> ();
			parameters ["access_token"] = App.account.facebookToken;
			// The next parameter names the page the logout redirects to.
			parameters ["next"] = "https://www.facebook.com/connect/login_success.html";
			return fb.GetLogoutUrl (parameters).AbsoluteUri;
		}
	}
}

using Android.App;
using Android.OS;
using Android.Views;
using Android.Webkit;
using Facebook;
using System;
using System.Collections.Generic;

namespace ProjectKR.Android
{
    /// <summary>
    /// Opens the Facebook login page in a web view; when it comes back with a token, the account
    /// gets the Facebook token, id and name, and the activity closes itself.
    /// </summary>
    [Activity(Label = "FBWebViewAuthActivity")]
	public class FBWebViewAuthActivity: Activity
	{
		const string RedirectUrl = "https://www.facebook.com/connect/login_success.html";
		FacebookClient fb;
		string url;

		public FBWebViewAuthActivity()
		{
		}

		class FBWebClient : WebViewClient
		{
			FBWebViewAuthActivity parentActivity;

			public FBWebClient(FBWebViewAuthActivity parentActivity)
			{
				this.parentActivity = parentActivity;
			}

			/// <summary>
			/// Only the page that comes back to the redirect URL with a token signs the user in.
			/// </summary>
			public override void OnPageFinished(WebView view, string url)
			{
				base.OnPageFinished (view, url);
				FacebookOAuthResult result;
				if (!url.StartsWith(RedirectUrl) || !parentActivity.fb.TryParseOAuthCallbackUrl (new Uri (url), out result))
					return;
				parentActivity.fb.AccessToken = result.AccessToken;
				var me = (IDictionary<string, object>)parentActivity.fb.Get ("me");
				App.account.facebookToken = result.AccessToken;
				App.account.facebookId = (string)me ["id"];
				App.account.facebookName = (string)me ["name"];
				App.account.Save(true);
				parentActivity.Finish ();
				App.root.menuPage.Update ();
			}
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			fb = new FacebookClient ();
			url = GetFacebookLoginUrl ();
			var webView = new WebView (this);
			webView.Settings.JavaScriptEnabled = true;
			webView.SetWebViewClient (new FBWebClient (this));
			AddContentView(webView, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
			webView.LoadUrl(url);
		}

		string GetFacebookLoginUrl()
		{
			var parameters = new Dictionary<string, object> ();
			parameters ["client_id"] = App.config.facebookID;
			parameters ["redirect_uri"] = RedirectUrl;
			parameters ["response_type"] = "token";
			parameters ["display"] = "touch";
			return fb.GetLoginUrl (parameters).AbsoluteUri;
		}
	}
}

// Stand-in for the Facebook C# SDK (FacebookClient), a sign-in service that is not rebuilt: sign-in
// accepts, the login page comes back to its redirect_uri with a token, and "me" answers a stand-in
// user for that token.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace Facebook
{
	public class FacebookOAuthResult
	{
		public string AccessToken { get; internal set; }
		public bool IsSuccess { get { return !string.IsNullOrEmpty (AccessToken); } }
	}

	public class FacebookClient
	{
		const string Dialog = "https://www.facebook.com/dialog/oauth";
		const string Logout = "https://www.facebook.com/logout.php";

		static FacebookClient ()
		{
			// The login and logout pages answer at once by going on to the page they were given.
			Android.Webkit.WebView.Redirects.Add (url => {
				if (!url.StartsWith (Dialog) && !url.StartsWith (Logout))
					return null;
				var q = HttpUtility.ParseQueryString (new Uri (url).Query);
				if (url.StartsWith (Logout))
					return q ["next"];
				return q ["redirect_uri"] + "#access_token=EAAB" + Guid.NewGuid ().ToString ("N") + "&expires_in=5183999";
			});
		}

		public FacebookClient () { }

		public string AccessToken { get; set; }

		static Uri Url (string baseUrl, object parameters)
		{
			var p = parameters as IDictionary<string, object> ?? new Dictionary<string, object> ();
			return new Uri (baseUrl + "?" + string.Join ("&", p.Select (kv => kv.Key + "=" + HttpUtility.UrlEncode (Convert.ToString (kv.Value)))));
		}

		public Uri GetLoginUrl (object parameters)
		{
			return Url (Dialog, parameters);
		}

		public Uri GetLogoutUrl (object parameters)
		{
			return Url (Logout, parameters);
		}

		public bool TryParseOAuthCallbackUrl (Uri url, out FacebookOAuthResult result)
		{
			var q = HttpUtility.ParseQueryString (url.Fragment.TrimStart ('#'));
			result = new FacebookOAuthResult { AccessToken = q ["access_token"] };
			return result.IsSuccess;
		}

		public object Get (string path)
		{
			if (path != "me" || string.IsNullOrEmpty (AccessToken))
				throw new InvalidOperationException ("(OAuthException) An active access token must be used");
			string id = (Math.Abs ((long) AccessToken.GetHashCode ()) % 1000000000L + 100000000000000L).ToString ();
			return new Dictionary<string, object> { { "id", id }, { "name", "Facebook User " + id.Substring (id.Length - 4) } };
		}
	}
}

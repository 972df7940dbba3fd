/*
 * Starts the app under the shared Phone fixture along the branches of its start-up. These are no
 * server and no history, no server with cached data, no server and no config with an account
 * history, a locked location and an update location. Down and Serve change the server only for
 * their using block, and each test waits on the page the branch picks.
 */
using System.Linq;
using Android.Runtime;
using Xamarin.Forms;
using Xunit;
using static ProjectKR.Tests.Screen;

namespace ProjectKR.Tests
{
	[Collection ("phone")]
	public class StartBranchTests
	{
		readonly Phone phone;
		public StartBranchTests (Phone phone) { this.phone = phone; }

		[Fact]
		public void WithoutServerAndHistoryTheFirstPageSaysNoConnection ()
		{
			// With the server down and nothing saved, the first page is a bare label reporting no
			// connection.
			using (phone.Down ()) {
				phone.Start ();
				phone.WaitFor (() => Application.Current.MainPage is ContentPage && ((ContentPage) Application.Current.MainPage).Content is Label, "the first page");
				Assert.StartsWith ("No Connection!", ((Label) ((ContentPage) Application.Current.MainPage).Content).Text);
			}
		}

		[Fact]
		public void WithoutServerTheAppRunsOnItsCachedConfigAndLists ()
		{
			// A normal run first stores config and lists. Finishing the activity then lets Start
			// (false) begin again with the server down, and the cached config (location TW) and
			// its 3 home entries are used.
			phone.Home ();
			phone.OnMain (() => global::Android.App.ActivityManager.Current.Finish ());
			using (phone.Down ()) {
				phone.Start (false);
				phone.WaitFor (() => App.albumsNew != null && App.root.homePage.IsVisible, "the cached home list");
				Assert.Equal ("TW", App.config.location);
				Assert.Equal (3, App.albumsNew.Count);
			}
		}

		[Fact]
		public void WithHistoryButNoServerOrConfigTheAppOpensOnItsLastPage ()
		{
			phone.Album (0);
			phone.OnMain (() => App.root.NavTo ("cache"));
			// Clearing every cached file keeps the account. The restart therefore opens its last
			// page, the cache page, while App.config stays null.
			phone.OnMain (() => Tap (Find<Image> (App.root.cachePage, i => ((FileImageSource) i.Source).File == "clear.png")));
			phone.Answer ("Yes", "Delete all cached files");
			phone.OnMain (() => global::Android.App.ActivityManager.Current.Finish ());
			// A new root must replace this one, so the wait cannot pass on the page of the
			// previous run.
			var before = App.root;
			int seen = Logcat.Lines.Length;
			using (phone.Down ()) {
				phone.Start (false);
				phone.WaitFor (() => App.root != before && App.root.cachePage.IsVisible, "the cache page");
				Assert.Null (App.config);
				Assert.DoesNotContain (Logcat.Lines.Skip (seen), l => l.StartsWith ("E/AndroidRuntime"));
			}
		}

		[Fact]
		public void VisitorPageIsShownWhereTheLocationIsLocked ()
		{
			// The location "NA" locks the app into the visitor page instead of the main root.
			using (phone.Serve (d => d ["config"] ["location"] = "NA")) {
				phone.Start ();
				phone.WaitFor (() => Application.Current.MainPage is VisitorRoot, "the visitor page");
				Assert.True (App.isLocked);
				var web = Find<WebView> (Application.Current.MainPage);
				phone.WaitFor (() => ((HtmlWebViewSource) web.Source).Html.Contains ("Spring Days"), "the visitor list");
				// A navigation whose URL path carries encoded HTML is shown as that HTML in place
				// and cancelled, and the button becomes "Back to list". Tapping it reloads the
				// list and turns the button into "Refresh".
				var link = new WebNavigatingEventArgs (WebNavigationEvent.NewPage, null, "http://content.com/" + System.Web.HttpUtility.UrlEncode ("<h1>Spring Days</h1>"));
				phone.OnMain (() => ((IWebViewController) web).SendNavigating (link));
				Assert.Equal ("<h1>Spring Days</h1>", ((HtmlWebViewSource) web.Source).Html);
				Assert.True (link.Cancel);
				var back = Find<Button> (Application.Current.MainPage);
				Assert.Equal ("Back to list", back.Text);
				phone.OnMain (() => Tap (back));
				phone.WaitFor (() => ((HtmlWebViewSource) web.Source).Html.Contains ("Love in Seoul") && back.Text == "Refresh", "the list again");
			}
		}

		[Fact]
		public void UpdateLocationOpensTheUpdatePage ()
		{
			// The location "TW-update" sends the app to the update announcement page and saves
			// that as the last page.
			using (phone.Serve (d => d ["config"] ["location"] = "TW-update")) {
				phone.Start ();
				phone.WaitFor (() => App.root != null && App.root.webPage.IsVisible, "the update page");
				Assert.Equal ("web@http://announce.example/v1/announce.php?action=update", App.account.lastPage);
				Assert.Equal ("http://announce.example/v1/announce.php?action=update", ((UrlWebViewSource) Find<WebView> (App.root.webPage).Source).Url);
			}
		}
	}
}

/*
 * Starts and restarts the app under the shared Phone fixture. A first start loads the config, the
 * home list and the announcement. A restart reopens the saved last page without a new login count,
 * and the back key returns to the previous page before asking to exit.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;

namespace ProjectKR.Tests
{
	[Collection ("phone")]
	public class StartTests
	{
		readonly Phone phone;
		public StartTests (Phone phone) { this.phone = phone; }

		[Fact]
		public void StartLoadsConfigAndOpensTheLastPageWithTheAnnouncement ()
		{
			phone.Start ();
			phone.WaitFor (() => App.root != null && App.root.homePage.IsVisible, "the home page");
			Assert.Equal ("TW", App.config.location);
			Assert.Same (App.root, ((NavigationPage) Application.Current.MainPage).CurrentPage);
			phone.WaitFor (() => App.albumsNew != null, "the home list");
			// The home list holds the albums and, last, an entry whose code is a route.
			Assert.Equal (new[] { "A1", "S1", "nav=web@http://announce.example/v1/announce.php?action=announce" }, App.albumsNew.Select (a => a.code));
			phone.WaitFor (() => App.root.messageBox.message.Text == "Welcome to ProjectKR!", "the announcement");
			// Showing the announcement marks it read once.
			Assert.Equal (1, App.account.announceRead);
		}

		/// <summary>
		/// Reads the login count of the current account out of the server's JSON data.
		/// </summary>
		static int Logins (string data)
		{
			return (int) System.Text.Json.Nodes.JsonNode.Parse (data) ["accounts"] [App.account.account] ["loginCnt"];
		}

		[Fact]
		public void RestartLoadsTheSavedAccountAndOpensItsLastPage ()
		{
			phone.Home ();
			phone.OnMain (() => App.root.NavTo ("shows"));
			phone.WaitFor (() => App.root.showsPage.IsVisible && !App.root.isTapped, "the shows tab");
			phone.OnMain (() => global::Android.App.ActivityManager.Current.Finish ());
			string logins = phone.ServerData;
			phone.Start (false);
			phone.WaitFor (() => App.root.showsPage.IsVisible, "the saved last page");
			Assert.Equal ("shows", App.account.lastPage);
			// Restarting from the saved account leaves the server's login count unchanged.
			Assert.Equal (Logins (logins), Logins (phone.ServerData));
		}

		[Fact]
		public void BackKeyReturnsToTheLastPageThenAsksBeforeExiting ()
		{
			phone.Album (0);
			var main = global::Android.App.ActivityManager.Current;
			// The first back key returns from the album to the home page, and the second asks
			// before exiting.
			phone.OnMain (() => main.OnBackPressed ());
			phone.WaitFor (() => App.root.homePage.IsVisible && !App.root.detailPage.IsVisible, "the last page");
			phone.OnMain (() => main.OnBackPressed ());
			phone.Answer ("Yes", "Really want to exit?");
			phone.WaitFor (() => main.IsFinishing, "the exit");
			// Exiting sends the account to the server, which marks it "saved".
			phone.WaitFor (() => phone.ServerData.Contains ("\"saved\""), "the account kept by the server at logout");
		}
	}
}

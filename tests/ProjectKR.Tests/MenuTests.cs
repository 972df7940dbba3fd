/*
 * Checks each entry of the side menu, found by its image file name, through the shared Phone
 * fixture. The tests cover Facebook sign-in and sign-out, the referral box, the support mail,
 * store and version entries, the FAQ page and the update-package download. OpenMenu runs first in
 * each test, since Item looks only inside the menu page's table.
 */
using System.IO;
using System.Linq;
using CommonLib;
using Xamarin.Forms;
using Xunit;
using static ProjectKR.Tests.Screen;

namespace ProjectKR.Tests
{
	[Collection ("phone")]
	public class MenuTests
	{
		readonly Phone phone;
		public MenuTests (Phone phone) { this.phone = phone; }

		/// <summary>
		/// Walks every section of the menu page's TableView and keeps the ViewCells whose view is
		/// an Image. It returns the first whose FileImageSource file matches, or null when none
		/// does; each such Image is cast to FileImageSource.
		/// </summary>
		static Image Item (string file)
		{
			return Find<TableView> (App.root.menuPage).Root.SelectMany (s => s).OfType<ViewCell> ()
				.Select (c => c.View).OfType<Image> ().FirstOrDefault (i => ((FileImageSource) i.Source).File == file);
		}

		/// <summary>
		/// Goes home and taps the fifth NavButtonStack (index 4) under the root. It then waits
		/// until the menu shows and its menu0.png item exists, so Item can find entries.
		/// </summary>
		void OpenMenu ()
		{
			phone.Home ();
			phone.OnMain (() => Tap (App.root.Descendants ().OfType<NavButtonStack> ().ElementAt (4)));
			phone.WaitFor (() => App.root.menuPage.IsVisible && Item ("menu0.png") != null, "the menu");
		}

		[Fact]
		public void FacebookSignInAndOutChangeTheAccountAndTheMenu ()
		{
			OpenMenu ();
			phone.OnMain (() => Tap (Item ("menu0.png")));
			phone.WaitFor (() => App.account.facebookToken != string.Empty, "the sign-in");
			Assert.StartsWith ("Facebook User ", App.account.facebookName);
			Assert.NotEmpty (App.account.facebookId);
			// The app id may be logged URL-encoded, where "%3d" stands for "=", or plain, so
			// either form passes.
			Assert.True (phone.Logged ("client_id%3d100000000000001") || phone.Logged ("client_id=100000000000001"));
			phone.WaitFor (() => Find<TableView> (App.root.menuPage).Root.SelectMany (s => s).OfType<ImageCell> ().Any (c => c.Text == App.account.facebookName), "the name in the menu");
			// Once signed in, the app's MainActivity is current again.
			Assert.IsType<ProjectKR.Android.MainActivity> (global::Android.App.ActivityManager.Current);

			phone.OnMain (() => Tap (Item ("menuLogout.png")));
			// After sign-out the token is empty and the sign-in item menu0.png shows again.
			phone.WaitFor (() => App.account.facebookToken == string.Empty && Item ("menu0.png") != null, "the sign-out");
			Assert.Equal (string.Empty, App.account.facebookName);
		}

		[Fact]
		public void ReferralBoxShowsTheIdAndTakesAFriendsId ()
		{
			OpenMenu ();
			phone.OnMain (() => Tap (Item ("menu1.png")));
			phone.WaitFor (() => Find<Label> (App.root.promoteBox, l => l.Text.StartsWith ("Your ID: KR")) != null, "my referral ID");
			var id = Find<Entry> (App.root.promoteBox, e => e.Placeholder == "Friend ID");
			// An unknown friend ID is sent first to get the refusal.
			phone.OnMain (() => { id.Text = "KR999999"; Tap (Find<Image> (App.root.promoteBox, i => ((FileImageSource) i.Source).File == "menuOK.png")); });
			phone.WaitFor (() => Find<Label> (App.root.promoteBox, l => l.Text == "Error: ID not found") != null, "the refusal");
			// A second tap at once finds the button already disabled.
			Assert.False (phone.OnMain (() => { id.Text = "KR100001"; var ok = Find<Image> (App.root.promoteBox, i => ((FileImageSource) i.Source).File == "menuOK.png"); Tap (ok); return ok.IsEnabled; }));
			// A known ID is accepted: the config then carries the cache limit 99 and the ID field
			// is locked.
			phone.WaitFor (() => App.config.cacheCnt == 99, "the affiliate's cache limit");
			phone.WaitFor (() => !id.IsEnabled, "the locked form");
		}

		[Fact]
		public void SupportMailStoreVersionAndFaq ()
		{
			OpenMenu ();
			phone.OnMain (() => Tap (Item ("menu2.png")));
			phone.Answer ("OK", "error report");
			// The support item asks about an error report first, then opens a chooser addressed to
			// the support mail.
			phone.WaitFor (() => phone.Logged ("act=android.intent.action.CHOOSER") && phone.Logged ("android.intent.extra.EMAIL=support@mail.example"), "the e-mail chooser");

			phone.OnMain (() => Tap (Item ("menu3.png")));
			phone.WaitFor (() => phone.Logged ("act=android.intent.action.VIEW dat=https://play.google.com/store/apps/details?id=com.projectkr.app"), "the store link");

			phone.OnMain (() => Tap (Item ("menu4.png")));
			// The version item answers that this is the latest version.
			phone.Answer ("OK", "This is lastest version.");

			phone.OnMain (() => Tap (Item ("menu5.png")));
			// The FAQ route opens the web page and is saved as the account's last page in its
			// "web@" form.
			phone.WaitFor (() => App.root.webPage.IsVisible && App.account.lastPage == "web@http://announce.example/v1/announce.php?action=questions", "the FAQ page");
		}

		[Fact]
		public void UpdatePackageIsDownloadedAndOfferedForInstall ()
		{
			OpenMenu ();
			// The route "package@url@message" asks with the message first. "Update" saves the
			// package in the public Download folder as update.apk, and the install intent is
			// logged with the package MIME type.
			phone.OnMain (() => App.root.NavTo ("package@http://updates.example/v1/ProjectKR.apk@A new version is out", true));
			phone.Answer ("Update", "A new version is out");
			phone.WaitFor (() => phone.Logged ("application/vnd.android.package-archive"), "the install prompt");
			Assert.True (File.Exists (Path.Combine (global::Android.OS.Environment.GetExternalStoragePublicDirectory ("Download").Path, "update.apk")));

			// A package that is not there closes the download box and leaves the app running.
			int seen = global::Android.Runtime.Logcat.Lines.Length;
			// The first box must be gone before the second route, or the wait for the box to show
			// would pass on the old one.
			phone.WaitFor (() => !App.root.downloadBox.IsVisible, "the download box to close");
			phone.OnMain (() => App.root.NavTo ("package@http://media.example/media/Missing.apk@A new version is out", true));
			phone.Answer ("Update", "A new version is out");
			phone.WaitFor (() => App.root.downloadBox.IsVisible, "the download box");
			phone.WaitFor (() => !App.root.downloadBox.IsVisible, "the download box to close");
			phone.OnMain (() => { });
			// Only log lines written since seen are checked, so a crash earlier in the shared log
			// does not count. On Android, "E/AndroidRuntime" lines mark uncaught exceptions.
			Assert.DoesNotContain (global::Android.Runtime.Logcat.Lines.Skip (seen), l => l.StartsWith ("E/AndroidRuntime"));
		}
	}
}

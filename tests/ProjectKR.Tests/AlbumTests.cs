using System.Linq;
using Xamarin.Forms;
using Xunit;
using static ProjectKR.Tests.Screen;

namespace ProjectKR.Tests
{
	[Collection ("phone")]
	public class AlbumTests
	{
		readonly Phone phone;
		public AlbumTests (Phone phone) { this.phone = phone; }

		void OpenHome ()
		{
			phone.Start ();
			phone.WaitFor (() => App.albumsNew != null && App.root.homePage.IsVisible, "the home list");
		}

		[Fact]
		public void HomeBannerOpensItsAlbumOrFollowsItsRoute ()
		{
			OpenHome ();
			phone.OnMain (() => TapRow (Find<ListView> (App.root.homePage), 2));
			phone.WaitFor (() => App.root.webPage.IsVisible, "the notice page");
			Assert.Equal ("web@http://announce.example/v1/announce.php?action=announce", App.account.lastPage);
			phone.OnMain (() => TapRow (Find<ListView> (App.root.homePage), 0));
			phone.WaitFor (() => App.root.detailPage.IsVisible, "the album page");
			Assert.Equal ("A1", App.DetailCodeNow);
			Assert.Equal ("Love in Seoul", App.root.detailPage.title.Text);
			Assert.Equal (2, App.detailAlbum.eps.Count);
		}

		[Fact]
		public void EpisodeAndSourcePlayTheVideoThroughVitamio ()
		{
			OpenHome ();
			phone.OnMain (() => TapRow (Find<ListView> (App.root.homePage), 0));
			phone.WaitFor (() => App.root.detailPage.IsVisible, "the album page");
			phone.OnMain (() => Tap (Find<ChapterFrame> (App.root.detailPage, f => f.Text == "1")));
			Assert.Contains ("Pick video Source", phone.Answer ("KR2", "Pick video Source"));
			phone.Answer ("〉Play Now", "Next");
			phone.WaitFor (() => global::Android.App.ActivityManager.Current is ProjectKR.Android.PlayerActivity, "the player");
			phone.WaitFor (() => phone.Logged ("io/galvifen/vitamio/widget/VideoView.setVideoURI(http://media.example/media/a1-e1-p1.mp4)"), "the URL at VideoView");
			Assert.True (App.account.playRecords.ContainsKey ("A11"));
		}
	}
}

/*
 * Checks album behaviour end to end: favourites, comments, replies, likes and deletes, home banner
 * routing, reuse of a list cell, and episode playback. Each test starts the app fresh through
 * Phone, acts on the main thread, answers dialogs by a word in their text and waits for the
 * resulting state. Some tests run on server data edited by Serve, which is restored when the using
 * block ends.
 */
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

		[Fact]
		public void FavouritesAreAddedRemovedListedAndCleared ()
		{
			phone.Album (0);
			// The like button is the image whose file is sub.png; after the tap and the confirming
			// dialog it shows add.png, and the favourite is written to account.json.
			var like = phone.OnMain (() => Find<Image> (App.root.detailPage, i => ((FileImageSource) i.Source).File == "sub.png"));
			phone.OnMain (() => Tap (like));
			phone.Answer ("OK", "favourite list");
			Assert.Equal ("add.png", ((FileImageSource) like.Source).File);
			Assert.Contains ("\"code\":\"A1\"", System.IO.File.ReadAllText (DependencyService.Get<LocalIO> ().GetDir (1, "account.json")));
			phone.OnMain (() => App.root.NavTo ("favourite"));
			phone.WaitFor (() => App.root.favouritePage.IsVisible, "the favourites");
			Assert.Equal (new[] { "A1" }, phone.OnMain (() => Codes (App.root.favouritePage)));

			phone.OnMain (() => App.root.NavTo ("album"));
			// With A1 already a favourite, this tap removes it at once without a dialog; the next
			// tap adds it back for the clear-all step.
			phone.OnMain (() => Tap (like));
			Assert.Empty (App.account.favourite);
			phone.OnMain (() => Tap (like));
			phone.Answer ("OK", "favourite list");
			phone.OnMain (() => App.root.NavTo ("favourite"));
			phone.OnMain (() => Tap (Find<Image> (App.root.favouritePage, i => ((FileImageSource) i.Source).File == "clear.png")));
			phone.Answer ("Yes", "Delete all favourite");
			phone.WaitFor (() => Codes (App.root.favouritePage).Length == 0, "an empty list");
			Assert.Empty (App.account.favourite);
		}

		[Fact]
		public void CommentsArePostedRepliedLikedAndDeleted ()
		{
			phone.Album (0);
			phone.WaitFor (() => Find<CommentFrame> (App.root.detailPage) != null, "the comments");
			phone.OnMain (() => Tap (Find<Label> (App.root.detailPage, l => l.Text == "Comment")));
			phone.WaitFor (() => App.root.commentBox.IsVisible, "the comment box");
			var name = Find<Entry> (App.root.commentBox, e => e.Placeholder == "Name");
			// The rules are hit in turn: a one-letter name is refused first, then five characters
			// of content, and only a valid name with valid content is posted.
			phone.OnMain (() => { name.Text = "A"; App.root.commentBox.entry.Text = "A lovely first episode"; Tap (App.root.commentBox.btnok); });
			phone.WaitFor (() => App.root.messageBox.message.Text == "Your name too short / long", "the name rule");
			phone.OnMain (() => { name.Text = "Sora"; App.root.commentBox.entry.Text = "short"; Tap (App.root.commentBox.btnok); });
			phone.WaitFor (() => App.root.messageBox.message.Text == "The content is too short", "the content rule");
			phone.OnMain (() => { App.root.commentBox.entry.Text = "A lovely first episode"; Tap (App.root.commentBox.btnok); });
			phone.WaitFor (() => App.detailAlbum != null && App.detailAlbum.comments.Any (c => c.author == "Sora"), "the posted comment");
			var mine = App.detailAlbum.comments.First (c => c.author == "Sora");
			Assert.True (mine.isAuthor);

			phone.WaitFor (() => Find<CommentFrame> (App.root.detailPage, f => Find<Label> (f, l => l.Text == "Best drama this year!") != null) != null, "Mina's comment");
			// Tapping another user's comment opens a menu with Like and Reply, and after Like the
			// count of comment 1 must read 4.
			phone.OnMain (() => Tap (Find<CommentFrame> (App.root.detailPage, f => Find<Label> (f, l => l.Text == "Best drama this year!") != null)));
			phone.Answer ("〉Like", "Mina's comment");
			phone.WaitFor (() => App.detailAlbum != null && App.detailAlbum.comments.First (c => c.id == "1").like == 4, "the like");

			phone.WaitFor (() => !App.root.commentBox.AnimationIsRunning ("LayoutTo"), "the comment box to close");
			phone.OnMain (() => Tap (Find<CommentFrame> (App.root.detailPage, f => Find<Label> (f, l => l.Text == "Best drama this year!") != null)));
			phone.Answer ("〉Reply", "Mina's comment");
			phone.WaitFor (() => App.root.commentBox.IsVisible, "the reply box");
			// A reply over the length limit gives a message starting Reply content is too long;
			// the shorter reply is then added to comment 1's replies under the user's name.
			phone.OnMain (() => { App.root.commentBox.entry.Text = "This reply is far longer than the limit"; Tap (App.root.commentBox.btnok); });
			phone.WaitFor (() => App.root.messageBox.message.Text.StartsWith ("Reply content is too long"), "the reply rule");
			phone.OnMain (() => { App.root.commentBox.entry.Text = "Me too, so good"; Tap (App.root.commentBox.btnok); });
			phone.WaitFor (() => App.detailAlbum != null && App.detailAlbum.comments.First (c => c.id == "1").replys.Any (r => r.author == "Sora"), "the reply");

			phone.WaitFor (() => Find<CommentFrame> (App.root.detailPage, f => Find<Label> (f, l => l.Text == "A lovely first episode") != null) != null, "my comment");
			phone.OnMain (() => Tap (Find<CommentFrame> (App.root.detailPage, f => Find<Label> (f, l => l.Text == "A lovely first episode") != null)));
			phone.Answer ("〉Delete", "Sora's comment");
			phone.WaitFor (() => App.detailAlbum != null && !App.detailAlbum.comments.Any (c => c.author == "Sora"), "the deletion");
		}

		[Fact]
		public void HomeBannerOpensItsAlbumOrFollowsItsRoute ()
		{
			phone.Home ();
			// Row 2 of the home list routes to the web page, and lastPage records it as web@
			// followed by the URL; row 0 opens album A1 with its title and two episodes.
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
		public void HomeCellReboundToAnotherItemShowsThatItemsBanner ()
		{
			phone.Home ();
			// Rebinding the same cell to a second Drama, with no second Appearing, must still swap
			// its image to the new item's banner.
			var cell = phone.OnMain (() => new OnePicTemplate ());
			var image = Find<Image> (cell.View);
			phone.OnMain (() => { cell.BindingContext = new Drama { banner = "http://media.example/media/banner.png" }; cell.SendAppearing (); });
			phone.WaitFor (() => ((UriImageSource) image.Source).Uri.AbsolutePath == "/media/banner.png", "the first banner");
			phone.OnMain (() => cell.BindingContext = new Drama { banner = "http://media.example/media/poster.png" });
			phone.WaitFor (() => ((UriImageSource) image.Source).Uri.AbsolutePath == "/media/poster.png", "the second banner");
		}

		[Fact]
		public void CommentsAreThoseOfTheAlbumOpenedAgainAfterAQuickLeave ()
		{
			phone.Album (0);
			phone.WaitFor (() => Find<CommentFrame> (App.root.detailPage) != null, "A1's comments");
			phone.OnMain (() => App.root.NavTo ("new"));
			phone.OnMain (() => TapRow (Find<ListView> (App.root.homePage), 1));
			phone.WaitFor (() => App.root.detailPage.IsVisible && App.DetailCodeNow == "S1", "S1's page");
			phone.OnMain (() => App.root.NavTo ("new"));
			// After A1's comments have shown, S1 is opened, left at once and, after a 2.5 s pause,
			// opened again; the page must then show S1's empty-list text and no comment frame left
			// from A1.
			System.Threading.Thread.Sleep (2500);
			phone.OnMain (() => TapRow (Find<ListView> (App.root.homePage), 1));
			phone.WaitFor (() => Find<Label> (App.root.detailPage, l => l.Text == "Be the first one to comment this show.") != null, "S1's empty comment list");
			Assert.Null (Find<CommentFrame> (App.root.detailPage));
		}

		[Fact]
		public void AfterAFailedAlbumTheOpenOneIsFetchedAgain ()
		{
			phone.Album (0);
			phone.OnMain (() => App.root.NavTo ("new"));
			// With the third album removed from the served data, opening row 1 of the new list
			// fails with a Get data failed dialog; tapping row 0 must then load A1 again.
			using (phone.Serve (d => d ["albums"].AsArray ().RemoveAt (2))) {
				phone.OnMain (() => TapRow (Find<ListView> (App.root.homePage), 1));
				phone.Answer ("OK", "Get data failed");
				phone.OnMain (() => TapRow (Find<ListView> (App.root.homePage), 0));
				phone.WaitFor (() => App.detailAlbum != null && App.detailAlbum.code == "A1" && App.root.detailPage.IsVisible, "the album again");
			}
		}

		/// <summary>
		/// Reads the texts of the visible episode tiles on the album page, on the main thread.
		/// </summary>
		string[] Tiles ()
		{
			return phone.OnMain (() => App.root.detailPage.Descendants ().OfType<ChapterFrame> ().Where (f => f.IsVisible).Select (f => f.Text).ToArray ());
		}

		[Fact]
		public void OtherEpRangeStaysAfterPlayNow ()
		{
			using (phone.Serve (d => {
				var eps = d ["albums"] [0] ["eps"].AsArray ();
				// The loop adds 10 copies of the first episode (i = 3 to 12), so an album with two
				// episodes ends with 12, matching the maxEps set next.
				for (int i = 3; i <= 12; i++)
					eps.Add (eps [0].DeepClone ());
				d ["albums"] [0] ["maxEps"] = 12;
			})) {
				phone.Album (0);
				Assert.Contains ("12", Tiles ());
				phone.OnMain (() => Tap (Find<Label> (App.root.detailPage, l => l.Text == "Other EP")));
				// An Answer with no text picks the first pending dialog, here the range menu;
				// choosing Ep1~10 leaves 10 as the last visible tile, and that range must still
				// stand after episode 1 is played.
				phone.Answer ("Ep1~10");
				Assert.Equal ("10", Tiles ().Last ());
				phone.OnMain (() => Tap (Find<ChapterFrame> (App.root.detailPage, f => f.IsVisible && f.Text == "1")));
				phone.Answer ("KR1", "Pick video Source");
				phone.Answer ("〉Play Now", "Next");
				phone.WaitFor (() => global::Android.App.ActivityManager.Current is ProjectKR.Android.PlayerActivity, "the player");
				Assert.Equal ("10", Tiles ().Last ());
			}
		}

		[Fact]
		public void EpisodeAndSourcePlayTheVideoThroughVitamio ()
		{
			phone.Album (0);
			phone.OnMain (() => Tap (Find<ChapterFrame> (App.root.detailPage, f => f.Text == "1")));
			// Answer returns the dialog's title and message joined by |, so this checks that the
			// source dialog was the one answered.
			Assert.Contains ("Pick video Source", phone.Answer ("KR2", "Pick video Source"));
			phone.Answer ("〉Play Now", "Next");
			phone.WaitFor (() => global::Android.App.ActivityManager.Current is ProjectKR.Android.PlayerActivity, "the player");
			// Playback is checked through the log line written when the video URL reaches
			// VideoView, and a play record must then exist under A11.
			phone.WaitFor (() => phone.Logged ("io/galvifen/vitamio/widget/VideoView.setVideoURI(http://media.example/media/a1-e1-p1.mp4)"), "the URL at VideoView");
			Assert.True (App.account.playRecords.ContainsKey ("A11"));
		}
	}
}

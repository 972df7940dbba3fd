/*
 * Drives the app through the shared Phone fixture, as a user would, to check offline downloads.
 * The first test downloads episode 1, then plays, recaches, deletes and clears it from the
 * downloads page, checking both the account's cache list and the files on disk. The second lowers
 * the served cache limit to one and starts two downloads. Each step taps on the main thread
 * through OnMain and then waits on app state, because the work it starts finishes later.
 */
using System.IO;
using System.Linq;
using Xamarin.Forms;
using Xunit;
using static ProjectKR.Tests.Screen;

namespace ProjectKR.Tests
{
	[Collection ("phone")]
	public class DownloadTests
	{
		readonly Phone phone;
		public DownloadTests (Phone phone) { this.phone = phone; }

		/// <summary>
		/// Path of a downloaded part file as LocalIO names it. j counts parts from zero, so Part
		/// (1) is the file compared with a1-e1-p2.mp4 below.
		/// </summary>
		static string Part (int j)
		{
			return DependencyService.Get<LocalIO> ().GetDir (1, "A1_0_" + j);
		}

		[Fact]
		public void EpisodeIsDownloadedThenPlayedRecachedDeletedAndCleared ()
		{
			phone.Album (0);
			phone.OnMain (() => Tap (Find<ChapterFrame> (App.root.detailPage, f => f.Text == "1")));
			phone.Answer ("KR1", "Pick video Source");
			phone.Answer ("〉Download", "Next");
			phone.WaitFor (() => App.root.cachePage.IsVisible, "the downloads page");
			phone.WaitFor (() => App.account.caches.Count == 1 && App.account.caches [0].isFinished, "the finished download");
			Assert.Equal (2, App.account.caches [0].totalSeq);
			Assert.Equal (File.ReadAllBytes (Path.Combine (System.AppContext.BaseDirectory, "media", "a1-e1-p2.mp4")), File.ReadAllBytes (Part (1)));
			phone.WaitFor (() => App.root.messageBox.message.Text == "Love in Seoul download completed", "the completion message");

			phone.OnMain (() => App.root.cachePage.Showed ());
			var row = phone.OnMain (() => Find<ListCell_OfflineVideoList> (App.root.cachePage));
			phone.WaitFor (() => Find<Label> (row, l => l.Text == "Completed.") != null, "the completed row");
			phone.OnMain (() => Tap (row));
			phone.Answer ("〉Play", "Info");
			// Playing a finished download hands VideoView a local path, the first part's file,
			// rather than a media URL.
			phone.WaitFor (() => phone.Logged ("VideoView.setVideoPath(" + Part (0) + ")"), "the downloaded part at VideoView");
			// Finishing the player activity returns to the downloads page, so the same row can be
			// tapped again.
			phone.OnMain (() => global::Android.App.ActivityManager.Current.Finish ());

			phone.OnMain (() => Tap (row));
			phone.Answer ("〉Recache", "Info");
			phone.WaitFor (() => !App.account.caches [0].isFinished, "the recache to start");
			phone.WaitFor (() => App.account.caches [0].isFinished, "the recache to finish");
			// A finished recache leaves no ".tmp" file beside either part.
			Assert.False (File.Exists (Part (0) + ".tmp") || File.Exists (Part (1) + ".tmp"));

			phone.OnMain (() => Tap (row));
			phone.Answer ("〉Delete", "Info");
			phone.Answer ("Yes", "Delete this cache file");
			phone.WaitFor (() => App.account.caches.Count == 0 && Find<Label> (App.root.cachePage, l => l.Text == "Empty.") != null, "an empty list");
			// Deleting one entry only drops it from the list, and its file stays on disk. The
			// clear button below removes every part but keeps account.json.
			Assert.True (File.Exists (Part (0)));

			phone.OnMain (() => Tap (Find<Image> (App.root.cachePage, i => ((FileImageSource) i.Source).File == "clear.png")));
			phone.Answer ("Yes", "Delete all cached files");
			phone.WaitFor (() => !File.Exists (Part (0)) && !File.Exists (Part (1)), "the files to go");
			Assert.True (File.Exists (DependencyService.Get<LocalIO> ().GetDir (1, "account.json")));
		}
	
		[Fact]
		public void DownloadsStopAtTheCacheLimit ()
		{
			// Serve changes the served data for the using block only. Here config cacheCnt becomes
			// 1, so the second download must be refused.
			using (phone.Serve (d => d ["config"] ["cacheCnt"] = 1)) {
				phone.Album (0);
				foreach (var ep in new[] { "1", "2" }) {
					phone.WaitFor (() => !App.root.isTapped, "a free screen");
					phone.OnMain (() => Tap (Find<ChapterFrame> (App.root.detailPage, f => f.Text == ep)));
					phone.Answer ("KR1", "Pick video Source");
					phone.Answer ("〉Download", "Next");
					phone.OnMain (() => App.root.NavTo ("album"));
				}
				// The refusal shows as a message that starts with the limit, and only the first
				// download stays in the account.
				phone.WaitFor (() => App.root.messageBox.message.Text.StartsWith ("Your cache limit:1"), "the limit message");
				Assert.Single (App.account.caches);
			}
		}
	}
}

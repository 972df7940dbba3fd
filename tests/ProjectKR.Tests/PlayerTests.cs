/*
 * Drives the Vitamio player activity by calling its listener methods directly, and reads the
 * results from the player's views and the logcat lines VideoView writes. Play opens episode 1 of
 * album 0 with source KR1. Tests count log lines before and after a step, since the log keeps
 * lines from earlier steps and tests. A play record "p*ms" holds a zero-based part and a position
 * in milliseconds, so "1*42000" starts part 2 at 42000.
 */
using System.Linq;
using Android.Views;
using ProjectKR.Android;
using Xamarin.Forms;
using Xunit;
using static ProjectKR.Tests.Screen;

namespace ProjectKR.Tests
{
	/// <summary>The player as Vitamio drives it: these calls are the ones the native player makes on its listeners.</summary>
	[Collection ("phone")]
	public class PlayerTests
	{
		readonly Phone phone;
		public PlayerTests (Phone phone) { this.phone = phone; }

		/// <summary>
		/// Setting the record before the chapter tap makes the player start from it. Null leaves
		/// whatever record the account already has.
		/// </summary>
		PlayerActivity Play (string record = null)
		{
			phone.Album (0);
			if (record != null)
				App.account.playRecords ["A101"] = record;
			phone.OnMain (() => Tap (Find<ChapterFrame> (App.root.detailPage, f => f.Text == "1")));
			phone.Answer ("KR1", "Pick video Source");
			phone.Answer ("〉Play Now", "Next");
			phone.WaitFor (() => global::Android.App.ActivityManager.Current is PlayerActivity, "the player");
			return (PlayerActivity) global::Android.App.ActivityManager.Current;
		}

		/// <summary>
		/// The log line for streaming a part. The part counts from 1, matching the media file
		/// names.
		/// </summary>
		static string Uri (int part)
		{
			return "VideoView.setVideoURI(http://media.example/media/a1-e1-p" + part + ".mp4)";
		}

		/// <summary>
		/// Counts matching lines in the whole log, so callers compare counts taken before and after
		/// a step.
		/// </summary>
		int Count (string text)
		{
			return global::Android.Runtime.Logcat.Lines.Count (l => l.Contains (text));
		}

		[Fact]
		public void PartsPlayInOrderWithControlsVolumeAndErrors ()
		{
			var player = Play ();
			int first = Count (Uri (1));
			phone.OnMain (() => player.OnPrepared (null));
			// Once prepared, the title shows part 1 of the episode's 2 parts.
			Assert.EndsWith ("Ep 1 - Part:1 / 2", ((global::Android.Widget.TextView) player.FindViewById (Resource.Id.titleText)).Text);
			phone.OnMain (() => player.OnCompletion (null));
			// Completion moves on to part 2 and toasts it.
			Assert.True (phone.Logged (Uri (2)) && phone.Logged ("I/Toast: Play next Part"));
			phone.OnMain (() => player.FindViewById (Resource.Id.prevBtn).PerformClick ());
			// The previous button loads part 1 exactly once more.
			Assert.Equal (first + 1, Count (Uri (1)));

			// Locking hides the next controls and shows the unlock button, and tapping that
			// restores them.
			phone.OnMain (() => player.FindViewById (Resource.Id.videolockBtn).PerformClick ());
			Assert.Equal (ViewStates.Invisible, player.FindViewById (Resource.Id.nextLayout).Visibility);
			Assert.Equal (ViewStates.Visible, player.FindViewById (Resource.Id.videoglockBtn).Visibility);
			phone.OnMain (() => player.FindViewById (Resource.Id.videoglockBtn).PerformClick ());
			Assert.Equal (ViewStates.Visible, player.FindViewById (Resource.Id.nextLayout).Visibility);

			phone.OnMain (() => player.FindViewById (Resource.Id.sizeBtn).PerformClick ());
			Assert.True (phone.Logged ("VideoView.setVideoLayout(0, 0)"));

			phone.OnMain (() => {
				// An upward drag from y 300 to y 60 changes the volume, and the overlay reports
				// the new level.
				player.OnTouchEvent (new MotionEvent (MotionEventActions.Down, 300, 300));
				player.OnTouchEvent (new MotionEvent (MotionEventActions.Move, 300, 60));
			});
			Assert.Equal ("Vol: 87%", ((global::Android.Widget.TextView) player.FindViewById (Resource.Id.operation_volume_brightness_message)).Text);

			// A server-died error (code 100) closes the player back to MainActivity. It also
			// reports the error with that code and the episode title.
			phone.OnMain (() => player.OnError (null, IO.Galvifen.Vitamio.MediaPlayer.MediaErrorServerDied, 0));
			Assert.IsType<MainActivity> (global::Android.App.ActivityManager.Current);
			phone.WaitFor (() => phone.ServerData.Contains ("videoerror=InvalidVideo(100)_Love in Seoul - Ep 1"), "the error report");
		}

		[Fact]
		public void AfterAPauseTheNextPartStartsAtItsBeginning ()
		{
			var player = Play ();
			phone.OnMain (() => player.OnPrepared (null));
			// Another activity on top pauses the player, the record is overwritten meanwhile, and
			// the player resumes when that activity finishes.
			phone.OnMain (() => global::Android.App.ActivityManager.Start (new global::Android.Content.Intent (null, typeof (global::Android.App.Activity))));
			App.account.playRecords ["A101"] = "0*42000";
			phone.OnMain (() => global::Android.App.ActivityManager.Current.Finish ());
			int seeks = Count ("VideoView.seekTo("), next = Count (Uri (2));
			phone.OnMain (() => player.OnCompletion (null));
			// After the pause, completion still loads part 2 once, and preparing it seeks nowhere.
			// The overwritten position 42000 is not applied to the new part.
			Assert.Equal (next + 1, Count (Uri (2)));
			phone.OnMain (() => player.OnPrepared (null));
			Assert.Equal (seeks, Count ("VideoView.seekTo("));
		}

		[Fact]
		public void SavedRecordResumesItsPartAndPosition ()
		{
			var player = Play ("1*42000");
			// Record "1*42000" starts on part 2 and seeks to 42000 ms once prepared.
			Assert.True (phone.Logged (Uri (2)));
			phone.OnMain (() => player.OnPrepared (null));
			Assert.True (phone.Logged ("VideoView.seekTo(42000)"));
			Assert.True (phone.Logged ("I/Toast: Continue last position"));
			phone.OnMain (() => player.Finish ());
			// Finishing keeps the part and saves position 0 in this run.
			Assert.Equal ("1*0", App.account.playRecords ["A101"]);
		}
	}
}

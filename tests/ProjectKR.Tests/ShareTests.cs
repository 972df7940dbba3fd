/*
 * Checks that the Share label on the album page sends a plain-text SEND intent with the album's
 * share link (code S1). The intent goes through an Android chooser titled "Share With".
 */
using Xamarin.Forms;
using Xunit;
using static ProjectKR.Tests.Screen;

namespace ProjectKR.Tests
{
	[Collection ("phone")]
	public class ShareTests
	{
		readonly Phone phone;
		public ShareTests (Phone phone) { this.phone = phone; }

		[Fact]
		public void AlbumIsSharedThroughTheChooser ()
		{
			phone.Album (1);
			phone.OnMain (() => Tap (Label (App.root.detailPage, "Share this")));
			phone.WaitFor (() => phone.Logged ("act=android.intent.action.SEND typ=text/plain android.intent.extra.SUBJECT=Share android.intent.extra.TEXT=http://share.example/share.php?device=android&code=S1"), "the share chooser");
			Assert.True (phone.Logged ("act=android.intent.action.CHOOSER android.intent.extra.TITLE=Share With"));
		}
	}
}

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
			phone.Start ();
			phone.WaitFor (() => App.albumsNew != null && App.root.homePage.IsVisible, "the home list");
			phone.OnMain (() => TapRow (Find<ListView> (App.root.homePage), 1));
			phone.WaitFor (() => App.root.detailPage.IsVisible && App.DetailCodeNow == "S1", "the album page");
			phone.OnMain (() => Tap (Label (App.root.detailPage, "Share this")));
			phone.WaitFor (() => phone.Logged ("act=android.intent.action.SEND typ=text/plain android.intent.extra.SUBJECT=Share android.intent.extra.TEXT=http://share.example/share.php?device=android&code=S1"), "the share chooser");
			Assert.True (phone.Logged ("act=android.intent.action.CHOOSER android.intent.extra.TITLE=Share With"));
		}
	}
}

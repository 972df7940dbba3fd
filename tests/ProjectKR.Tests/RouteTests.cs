/*
 * Feeds "kind@argument" routes directly to App.root.NavTo and checks what each kind shows: a timed
 * message, an alert, a picture whose tap runs its own route, browser links of several kinds and
 * the in-app web page. The second test picks a source the server has moved and checks that the app
 * follows the server's route instead of raising an error.
 */
using System.Linq;
using Xamarin.Forms;
using Xunit;
using static ProjectKR.Tests.Screen;

namespace ProjectKR.Tests
{
	[Collection ("phone")]
	public class RouteTests
	{
		readonly Phone phone;
		public RouteTests (Phone phone) { this.phone = phone; }

		[Fact]
		public void RoutesShowMessagesPagesPicturesAlertsAndBrowser ()
		{
			phone.Home ();
			// "message@text@ms" shows the text for the given milliseconds.
			phone.OnMain (() => App.root.NavTo ("message@Hello there@3000", true));
			Assert.Equal ("Hello there", App.root.messageBox.message.Text);
			Assert.Equal (3000, App.root.messageBox.delayMS);

			phone.OnMain (() => App.root.NavTo ("alert@Server says hi", true));
			phone.Answer ("OK", "Server says hi");

			// Inside the picture route, "message*From the picture" is the route run on a tap, with
			// "*" in place of "@".
			phone.OnMain (() => App.root.NavTo ("pictureBox@http://media.example/media/poster.png@message*From the picture", true));
			phone.WaitFor (() => App.root.pictureBox.IsVisible, "the picture");
			phone.OnMain (() => Tap (Find<Image> (App.root.pictureBox, i => i.Source is UriImageSource)));
			phone.WaitFor (() => App.root.messageBox.message.Text == "From the picture", "the picture's route");

			// openWeb takes a mode before the URL. MUTE opens the browser at once, AD also reports
			// the link to the server, and MUST asks with a fixed prompt; any other text is asked
			// as the question itself.
			phone.OnMain (() => App.root.NavTo ("openWeb@MUTE@http://kr.example/a", true));
			phone.WaitFor (() => phone.Logged ("dat=http://kr.example/a"), "the browser");
			phone.OnMain (() => App.root.NavTo ("openWeb@AD@http://kr.example/b", true));
			phone.WaitFor (() => phone.Logged ("dat=http://kr.example/b") && phone.ServerData.Contains ("AD=http://kr.example/b"), "the ad link");
			phone.OnMain (() => App.root.NavTo ("openWeb@Read the notice?@http://kr.example/c", true));
			phone.Answer ("No", "Read the notice?");
			phone.OnMain (() => App.root.NavTo ("openWeb@MUST@http://kr.example/d", true));
			phone.Answer ("Yes", "A announcement found.");
			phone.WaitFor (() => phone.Logged ("dat=http://kr.example/d"), "the must-read page");
			// Answering No to the question keeps the browser closed.
			Assert.False (phone.Logged ("dat=http://kr.example/c"));

			phone.OnMain (() => App.root.NavTo ("web@http://kr.example/page", true));
			Assert.True (App.root.webPage.IsVisible);
			Assert.Equal ("http://kr.example/page", ((UrlWebViewSource) Find<WebView> (App.root.webPage).Source).Url);
		}

		[Fact]
		public void ServerNavCodeOfASourceIsFollowed ()
		{
			phone.Album (0);
			phone.OnMain (() => Tap (Find<ChapterFrame> (App.root.detailPage, f => f.Text == "2")));
			phone.Answer ("KR3", "Pick video Source");
			// The message comes from the server's data for source KR3, with a 6000 ms delay, and
			// no error message is set.
			phone.WaitFor (() => App.root.messageBox.message.Text == "KR3 has moved, please use KR1.", "the server's message");
			Assert.Equal (6000, App.root.messageBox.delayMS);
			Assert.Equal (string.Empty, App.errorMessage);
		}
	}
}

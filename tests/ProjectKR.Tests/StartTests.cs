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
			Assert.Equal (new[] { "A1", "S1", "nav=web@http://announce.example/v1/announce.php?action=announce" }, App.albumsNew.Select (a => a.code));
			phone.WaitFor (() => App.root.messageBox.message.Text == "Welcome to ProjectKR!", "the announcement");
			Assert.Equal (1, App.account.announceRead);
		}
	}
}

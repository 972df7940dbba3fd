using System.Collections.Generic;
using System.Linq;
using CommonLib;
using Xamarin.Forms;
using Xunit;
using static ProjectKR.Tests.Screen;

namespace ProjectKR.Tests
{
	[Collection ("phone")]
	public class CatalogTests
	{
		readonly Phone phone;
		public CatalogTests (Phone phone) { this.phone = phone; }

		CatalogPage OpenTab (int tab)
		{
			phone.Home ();
			phone.OnMain (() => Tap (App.root.Descendants ().OfType<NavButtonStack> ().ElementAt (tab)));
			var page = tab == 1 ? App.root.dramasPage : App.root.showsPage;
			phone.WaitFor (() => page.IsVisible && Find<ListView> (page).ItemsSource != null && !App.root.isTapped && !App.root.searchBox.AnimationIsRunning ("LayoutTo"), "the catalogue");
			return page;
		}

		[Fact]
		public void DramasTabSortsRefreshesAndSearches ()
		{
			var page = OpenTab (1);
			Assert.Equal (new[] { "A2", "A1" }, phone.OnMain (() => Codes (page)));
			phone.OnMain (() => Tap (Find<Label> (page, l => l.Text == "By Popular")));
			phone.Answer ("By Newest", "Sort By");
			phone.WaitFor (() => Codes (page).SequenceEqual (new[] { "A1", "A2" }), "newest first");
			Assert.Equal ("updateTime", App.account.dramasDefaultSort);

			phone.OnMain (() => Tap (Find<Label> (page, l => l.Text == "By Newest")));
			phone.Answer ("By Completed", "Sort By");
			phone.WaitFor (() => Find<Label> (page, l => l.Text == "Drama") != null, "the completed list");

			phone.OnMain (() => Find<Picker> (page).SelectedIndex = 2);
			phone.WaitFor (() => Codes (page).SequenceEqual (new[] { "A1" }), "the Romance genre");

			phone.OnMain (() => Tap (page.Descendants ().OfType<Image> ().First (i => i.Source is FileImageSource && ((FileImageSource) i.Source).File == "clear.png")));
			phone.WaitFor (() => App.albums != null && Codes (page).SequenceEqual (new[] { "A2", "A1" }), "the refreshed list");
			Assert.Equal ("default", App.account.dramasDefaultSort);
		}

		[Fact]
		public void SearchBoxFindsAlbumsByNameOnTheServer ()
		{
			var page = OpenTab (3);
			Assert.Equal (new[] { "S1" }, phone.OnMain (() => Codes (page)));
			phone.OnMain (() => Tap (page.Descendants ().OfType<Image> ().First (i => ((FileImageSource) i.Source).File == "search.png")));
			phone.WaitFor (() => App.root.searchBox.IsVisible, "the search box");
			phone.OnMain (() => { App.root.searchBox.entry.Text = "spring"; Tap (App.root.searchBox.btnok); });
			phone.WaitFor (() => Codes (page).SequenceEqual (new[] { "A2" }), "the search result");
			phone.WaitFor (() => App.root.messageBox.message.Text == "Found: 1", "the count");
		}
	}
}

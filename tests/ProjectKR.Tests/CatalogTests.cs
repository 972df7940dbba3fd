/*
 * Checks the catalogue tabs on the shared phone: sorting, genre filtering, refresh and search on
 * the server, each compared through the album codes the list shows.
 */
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

		/// <summary>
		/// Starts fresh, taps the tab'th navigation button, and returns the dramas page for tab 1
		/// and the shows page for any other tab. It first waits until the list has an ItemsSource,
		/// no tap is in progress and the search box animation has ended.
		/// </summary>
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
			// The default Popular order puts A2 before A1, and By Newest reverses it.
			Assert.Equal (new[] { "A2", "A1" }, phone.OnMain (() => Codes (page)));
			phone.OnMain (() => Tap (Find<Label> (page, l => l.Text == "By Popular")));
			phone.Answer ("By Newest", "Sort By");
			phone.WaitFor (() => Codes (page).SequenceEqual (new[] { "A1", "A2" }), "newest first");

			// The Shows tab keeps its own sort.
			phone.OnMain (() => Tap (App.root.Descendants ().OfType<NavButtonStack> ().ElementAt (3)));
			phone.WaitFor (() => App.root.showsPage.IsVisible && !App.root.isTapped, "the shows");
			phone.OnMain (() => Tap (App.root.Descendants ().OfType<NavButtonStack> ().ElementAt (1)));
			phone.WaitFor (() => page.IsVisible && !App.root.isTapped, "the dramas again");
			Assert.NotNull (Find<Label> (page, l => l.Text == "By Newest"));
			// The dramas sort survives a trip to the Shows tab and is saved in the account as
			// updateTime.
			Assert.Equal ("updateTime", App.account.dramasDefaultSort);

			phone.OnMain (() => Tap (Find<Label> (page, l => l.Text == "By Newest")));
			phone.Answer ("By Completed", "Sort By");
			// By Completed leaves only A2 in the list.
			phone.WaitFor (() => Find<Label> (page, l => l.Text == "By Completed") != null && Codes (page).SequenceEqual (new[] { "A2" }), "the completed list");

			phone.OnMain (() => Tap (Find<Label> (page, l => l.Text == "By Completed")));
			phone.Answer ("By Genre", "Sort By");
			phone.Answer ("Romance", "Genre");
			phone.WaitFor (() => Codes (page).SequenceEqual (new[] { "A1" }), "the Romance genre");

			// The clear.png image refreshes the list, bringing back the default order and saving
			// the sort as default.
			phone.OnMain (() => Tap (page.Descendants ().OfType<Image> ().First (i => i.Source is FileImageSource && ((FileImageSource) i.Source).File == "clear.png")));
			phone.WaitFor (() => App.albums != null && Codes (page).SequenceEqual (new[] { "A2", "A1" }), "the refreshed list");
			Assert.Equal ("default", App.account.dramasDefaultSort);

			// The same genre picked again after the refresh filters again.
			phone.WaitFor (() => !App.root.isTapped, "a free screen");
			phone.OnMain (() => Tap (Find<Label> (page, l => l.Text == "By Popular")));
			phone.Answer ("By Genre", "Sort By");
			phone.Answer ("Romance", "Genre");
			phone.WaitFor (() => Codes (page).SequenceEqual (new[] { "A1" }), "the Romance genre again");
		}

		[Fact]
		public void SearchBoxFindsAlbumsByNameOnTheServer ()
		{
			// Both edited titles contain Kim, so a search for the whole name Kim & Lee must match
			// only A2, reported as Found: 1.
			using (phone.Serve (d => { d ["albums"] [1] ["title"] = "Kim & Lee"; d ["albums"] [2] ["title"] = "Kim Returns"; })) {
				var page = OpenTab (3);
				Assert.Equal (new[] { "S1" }, phone.OnMain (() => Codes (page)));
				phone.OnMain (() => Tap (page.Descendants ().OfType<Image> ().First (i => ((FileImageSource) i.Source).File == "search.png")));
				phone.WaitFor (() => App.root.searchBox.IsVisible, "the search box");
				phone.OnMain (() => { App.root.searchBox.entry.Text = "Kim & Lee"; Tap (App.root.searchBox.btnok); });
				phone.WaitFor (() => App.root.messageBox.message.Text == "Found: 1", "the count");
				Assert.Equal (new[] { "A2" }, phone.OnMain (() => Codes (page)));
			}
		}
	}
}

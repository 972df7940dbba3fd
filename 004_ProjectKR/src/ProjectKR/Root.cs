/*
 * Builds every sub-page, popup box and the five-button bottom bar into one AbsoluteLayout the
 * first time the page gets a size, then switches between them by toggling visibility instead of
 * pushing new pages. Navigation is driven by strings: NavTo reads a link either as a plain page
 * key or as "kind@arg@arg" and routes it to ChangeView, dialogs, package downloads or the external
 * browser. SetBusy sets isTapped, which blocks ordinary navigation while work is running. isInRoot
 * records whether the current view is a top-level tab, and OnBackPressed uses it to choose between
 * returning to App.account.lastPage and asking to exit.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using Xamarin.Forms;
using CommonLib;

namespace ProjectKR
{
	public class Root : IPage
	{
		//Properties
		public AbsoluteLayout MainStack;
		/// <summary>
		/// Set by SetBusy; while true, NavTo ignores every call that does not pass mustShow.
		/// </summary>
		public bool isTapped = false;

		//Fields
		private bool isInit = false;
		/// <summary>
		/// True after navigating to a tab-level view (cache, new, dramas, shows, favourite, menu,
		/// web) or the update page; any other link leaves it false, so back navigates instead of
		/// offering exit.
		/// </summary>
		private bool isInRoot = false;
		/// <summary>
		/// Bottom bar buttons; each tab route calls Click on one and Unclick on the other four, so
		/// only one stays highlighted.
		/// </summary>
		private NavButtonStack cacheNav, dramasNav, homeNav, showsNav, menuNav;
		private HStack BottomNav;

		//Pages
		public WebPage webPage;
		public MenuPage menuPage;
		public HomePage homePage;
		public DetailPage detailPage;
		public FavouritePage favouritePage;
		public CatalogPage dramasPage, showsPage;
		public CachePage cachePage;

		//Boxes
		public MessageBox messageBox;
		public SearchBox searchBox;
		public DownloadBox downloadBox;

		//Variables
		private string lastLink = string.Empty;
		public bool isClicked = false;

		//Coutours
		public FullScreenMask screenMask;
		public BusyBox busyBox;
		public PictureBox pictureBox;
		public PromoteBox promoteBox;
		public CommentBox commentBox;

		/// <summary>
		/// Layout is not built here because the sizes it needs are only known in OnSizeAllocated.
		/// </summary>
		public Root ()
		{
			//Back initial
			BackgroundColor = Color.FromHex ("F0F0F0");
			NavigationPage.SetHasNavigationBar(this, false);

			//Prepare preload ad
			App.PreloadFullScreenAdEx(false);
		}
			
		/// <summary>
		/// Runs again on every resize, so the App size values are refreshed each time, but the
		/// layout is built once. PageHeight excludes the tab bar: a height of 800 with TabNavHeight
		/// 50 gives 750.
		/// </summary>
		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated (width, height);

			//Page size
			App.Width = width;
			App.Height = height;
			App.PageHeight = App.Height - Config.TabNavHeight;
			App.PageWidth = App.Width;

			//Initial
			if (isInit)
				return;
			// Set before building so later size changes return at the check above.
			isInit = true;
				
			//MainLayout
			MainStack = new AbsoluteLayout { Padding = new Thickness (0), VerticalOptions = LayoutOptions.FillAndExpand, HorizontalOptions = LayoutOptions.FillAndExpand };

			//Bottom navgation
			cacheNav = new NavButtonStack (App.Width * 0.2, Config.TabNavHeight, "nav_5.png");
			dramasNav = new NavButtonStack (App.Width * 0.2, Config.TabNavHeight, "nav_3.png");
			homeNav = new NavButtonStack (App.Width * 0.2, Config.TabNavHeight, "nav_1.png");
			showsNav = new NavButtonStack (App.Width * 0.2, Config.TabNavHeight, "nav_2.png");
			menuNav = new NavButtonStack (App.Width * 0.2, Config.TabNavHeight, "nav_4.png");
			cacheNav.GestureRecognizers.Add (new TapGestureRecognizer { Command = new Command (() => { NavTo ("cache"); }) });
			dramasNav.GestureRecognizers.Add (new TapGestureRecognizer { Command = new Command (() => { NavTo ("dramas"); }) });
			homeNav.GestureRecognizers.Add (new TapGestureRecognizer { Command = new Command (() => { NavTo ("new"); }) });
			showsNav.GestureRecognizers.Add (new TapGestureRecognizer { Command = new Command (() => { NavTo ("shows"); }) });
			menuNav.GestureRecognizers.Add (new TapGestureRecognizer { Command = new Command (() => { NavTo ("menu"); }) });

			//Sub pages initial
			webPage = new WebPage { IsVisible = false, WidthRequest = App.PageWidth, HeightRequest = App.PageHeight };
			menuPage = new MenuPage { IsVisible = false, WidthRequest = App.PageWidth, HeightRequest = App.PageHeight };
			cachePage = new CachePage { IsVisible = false, HeightRequest = App.PageHeight };
			homePage = new HomePage { IsVisible = false, HeightRequest = App.PageHeight };
			dramasPage = new CatalogPage ("dramas") { IsVisible = false, HeightRequest = App.PageHeight };
			showsPage = new CatalogPage ("shows") { IsVisible = false, HeightRequest = App.PageHeight };
			detailPage = new DetailPage { IsVisible = false, HeightRequest = App.PageHeight };
			favouritePage = new FavouritePage { IsVisible = false, HeightRequest = App.PageHeight };
			screenMask = new FullScreenMask ();
			// Boxes start off-screen: message, search and comment above the top, busy to the
			// right, picture and promote below. Their InitX and InitY give the positions used when
			// adding them.
			messageBox = new MessageBox (0, -(App.PageHeight * 1.1));
			searchBox = new SearchBox (0, -(App.PageHeight * 1.1));
			commentBox = new CommentBox (0, -(App.PageHeight * 1.1));
			busyBox = new BusyBox (App.PageWidth * 1.1, App.PageHeight * 0.4);
			pictureBox = new PictureBox (App.PageWidth * 0.05, App.PageHeight * 1.5);
			promoteBox = new PromoteBox (App.PageWidth * 0.05, App.PageHeight * 1.5);
			downloadBox = new DownloadBox (0, -800);

			//Add others
			MainStack.Children.Add (webPage, new Point (0, 0));
			MainStack.Children.Add (menuPage, new Point (0, 0));
			MainStack.Children.Add (cachePage, new Point (0, 0));
			MainStack.Children.Add (homePage, new Point (0, 0));
			MainStack.Children.Add (dramasPage, new Point (0, 0));
			MainStack.Children.Add (showsPage, new Point (0, 0));
			MainStack.Children.Add (favouritePage, new Point (0, 0));
			MainStack.Children.Add (detailPage, new Point (0, 0));

			//Add bottom nav
			BottomNav = new HStack { BackgroundColor = Color.FromHex ("1f2a32") };
			BottomNav.Children.Add (cacheNav);
			BottomNav.Children.Add (dramasNav);
			BottomNav.Children.Add (homeNav);
			BottomNav.Children.Add (showsNav);
			BottomNav.Children.Add (menuNav);
			// The bar is pinned to the bottom edge at App.Height minus its own height.
			MainStack.Children.Add (BottomNav, new Point (0, App.Height - Config.TabNavHeight));

			//Add Mask
			MainStack.Children.Add (screenMask, new Point (0, 0));
			//Add Search
			MainStack.Children.Add (searchBox, new Point (searchBox.InitX, searchBox.InitY));
			//Add comment
			MainStack.Children.Add (commentBox, new Point (commentBox.InitX, commentBox.InitY));
			//Add loading
			MainStack.Children.Add (busyBox, new Point (busyBox.InitX, busyBox.InitY));
			//Add Download
			MainStack.Children.Add (downloadBox, new Point (downloadBox.InitX, downloadBox.InitY));
			//Add Picture
			MainStack.Children.Add (pictureBox, new Point (pictureBox.InitX, pictureBox.InitY));
			//Add Promote
			MainStack.Children.Add (promoteBox, new Point (promoteBox.InitX, promoteBox.InitY));
			//Add Message
			MainStack.Children.Add (messageBox, new Point (messageBox.InitX, messageBox.InitY));

			//Initial
			Content = MainStack;
			// Startup route: a config location containing "update" opens the announce page with
			// action=update; otherwise the last saved page is restored.
			if (App.config != null && App.config.location.IndexOf ("update") >= 0) {
				NavTo ("web@"+ App.config.announcePage +"?action=update");
			} else {
				NavTo (App.account.lastPage);
			}

			//Auto check Annouce
			GetAnnouncement ();
		}

		//User Tap
		public void SetBusy (bool res, bool withAd = false)
		{
			//assign
			isTapped = res;
			// The mask covers the screen while busy. busyBox is toggled only when its visibility
			// differs, so repeated calls with the same state leave it alone.
			screenMask.IsVisible = res;
			if (busyBox.IsVisible != res)
				busyBox._Show (res);
		}

		//Change pages
		public void ChangeView (ViewInterface view)
		{
			// Message, search and comment boxes appear over the current page without hiding it.
			// Any other view first hides all pages plus search and comment, so only one page is
			// left visible.
			if (view is MessageBox || view is SearchBox || view is CommentBox) {
				//No change 
			} else {
				//Hide all
				searchBox._Show (false);
				homePage._Show (false);
				dramasPage._Show (false);
				showsPage._Show (false);
				commentBox._Show (false);
				detailPage._Show (false);
				cachePage._Show (false);
				webPage._Show (false);
				menuPage._Show (false);
				favouritePage._Show (false);
			}

			//Show current
			view._Show (true);
		}

		/// <summary>
		/// Shows the update info page in the web view and marks the state as root, so back asks to
		/// exit. It then asks the user and, on Update, hands the url to the platform LocalIO
		/// download; failures are only logged.
		/// </summary>
		public async void DownloadPackage (string url, string message)
		{
			//Message
			string new_ver = "http://updates.example/v1/update.php?ver=" + Config.Ver + "&account=" + App.account.account + "&device=" + System.Web.HttpUtility.UrlEncode (App.account.modelName);
			isInRoot = true;
			ChangeView (webPage);
			webPage.Showed (new_ver);

			//Message
			var result = false;
			// Used when the caller passes null or an empty message.
			var message2 = "發現新版本程式，建議進行更新？\n否則可能影響使用。";
			if (message != null && message != string.Empty)
				message2 = message;

			//To Ask
			result = await App.root.DisplayAlert ("Info", message2, "Update", "No");

			//Update
			if (result) {
				try {
					DependencyService.Get<LocalIO> ().DownloadPackage (url);
				} catch (Exception ex) {
					Console.WriteLine ("[ERROR]" + ex.Message);
				}
			}
		}

		/// <summary>
		/// info works as a set of flags. MUTE or AD opens the url at once, and AD is also reported
		/// through sendError. MUST shows a notice and then always opens the url. Anything else is
		/// shown as a question and opens the url only on Yes.
		/// </summary>
		public async void OpenWeb (string info, string url)
		{
			//Type
			if (info.IndexOf ("MUTE") >= 0 || info.IndexOf ("AD") >= 0) {
				//Open
				DependencyService.Get<LocalIO> ().OpenWebBrowser (url);

				//For analysis
				if (info.IndexOf ("AD") >= 0)
					WebIO.shared.sendError ("AD=" + url);

			} else if (info.IndexOf ("MUST") >= 0) {
				
				//Open
				await App.root.DisplayAlert ("Info", "A announcement found.", "Yes");
				DependencyService.Get<LocalIO> ().OpenWebBrowser (url);

			} else {
				//Message
				var result = await App.root.DisplayAlert ("Info", info, "Yes", "No");

				//Open
				if (result)
					DependencyService.Get<LocalIO> ().OpenWebBrowser (url);
			}
		}

		//Navgation
		public void NavTo (string link, bool mustShow = false)
		{
			//Prevent tap many times in same time
			if (!mustShow && isTapped)
				return;
			// Stays true for the whole call and is cleared at the end, which is still reached
			// after an exception because the catch below handles it.
			isClicked = true;

			//Vailidation
			if (!mustShow) {
				// mustShow skips both this check and the busy check above.
				if (link == null || link == string.Empty)
					return;
			}
			lastLink = link;
			isInRoot = false;

			//error 
			try {
				// pack[0] chooses the action and the later parts are its arguments. For example,
				// "message@Saved@2000" shows "Saved" for 2000 ms. A missing part raises an index
				// error that the catch below reports.
				if (link.IndexOf ("@") >= 0) {
					//With params
					var pack = link.Split ('@');

					switch (pack [0]) {
					case "pictureBox":
						//Last Link
						lastLink = string.Empty;

						if (pictureBox != null) {
							// '@' separates the parts, so the third part encodes '@' as '*' and it
							// is turned back here.
							pictureBox.Load (pack [1], pack [2].Replace ("*", "@"));
							pictureBox._Show (true);
						}
						break;
					case "openWeb":
						//Last Link
						lastLink = string.Empty;

						//Open
						OpenWeb (pack [1], pack [2]);
						break;
					case "message":
						//Last Link
						lastLink = string.Empty;

						//Timeout
						if (pack.Length >= 3)
							messageBox.delayMS = Convert.ToInt32 (pack [2]);
						else
							messageBox.delayMS = 4000;

						messageBox.message.Text = pack [1];
						ChangeView (messageBox);
						break;
					case "package":
						//Last Link
						lastLink = string.Empty;

						//Update package
						if (pack.Length >= 3)
							DownloadPackage (pack [1], pack [2]);
						else
							DownloadPackage (pack [1], string.Empty);
						
						break;
					case "alert":
						// Not awaited, and unlike the other cases it leaves lastLink unchanged.
						App.root.DisplayAlert ("Info", pack [1], "OK");
						break;
					case "web":
						//Last Link
						lastLink = string.Empty;

						// A web link highlights the menu button and stores the full link, for
						// example "web@url", as lastPage, so a restart or back reopens the same
						// address.
						isInRoot = true;
						menuNav.Click ();
						cacheNav.Unclick ();
						dramasNav.Unclick ();
						homeNav.Unclick ();
						showsNav.Unclick ();
						ChangeView (webPage);
						webPage.Showed (pack [1]);
						App.account.lastPage = link;
						break;
					}
				} else {
					// Plain keys: the popup and overlay cases do not touch the bar highlight or
					// lastPage.
					switch (link) {
					case "promoteBox":
						//Last Link
						lastLink = string.Empty;

						if (promoteBox != null) {
							promoteBox._Show (true);
						}
						break;

					case "search":
						//Last Link
						lastLink = string.Empty;

						ChangeView (searchBox);
						break;
					case "comment":
						//Last Link
						lastLink = string.Empty;

						ChangeView (commentBox);
						break;
					case "album":
						// Markers around the detail switch; the value is included in the error
						// report so a failure can be placed before or after ChangeView.
						App.debugPoint = 90;
						ChangeView (detailPage);
						App.debugPoint = 99;
						break;


					default:
						// Tab pages: each sets isInRoot, highlights its button, shows the page,
						// calls Showed to fill it and saves lastPage. favourite uses the menu
						// button, and an unknown key does nothing.
						switch (link) {
						case "cache":
							isInRoot = true;
							cacheNav.Click ();
							dramasNav.Unclick ();
							homeNav.Unclick ();
							showsNav.Unclick ();
							menuNav.Unclick ();
							ChangeView (cachePage);
							cachePage.Showed ();
							App.account.lastPage = link;
							break;
						case "new":
							isInRoot = true;
							homeNav.Click ();
							cacheNav.Unclick ();
							dramasNav.Unclick ();
							showsNav.Unclick ();
							menuNav.Unclick ();
							ChangeView (homePage);
							homePage.Showed ();
							App.account.lastPage = link;
							break;
						case "dramas":
							isInRoot = true;
							dramasNav.Click ();
							cacheNav.Unclick ();
							homeNav.Unclick ();
							showsNav.Unclick ();
							menuNav.Unclick ();
							ChangeView (dramasPage);
							// Catalog pages open with the sort stored in the account.
							dramasPage.Showed (App.account.dramasDefaultSort, App.account.dramasDefaultSortArg);
							App.account.lastPage = link;
							break;
						case "shows":
							isInRoot = true;
							showsNav.Click ();
							cacheNav.Unclick ();
							dramasNav.Unclick ();
							homeNav.Unclick ();
							menuNav.Unclick ();
							ChangeView (showsPage);
							showsPage.Showed (App.account.showsDefaultSort, App.account.showsDefaultSortArg);
							App.account.lastPage = link;
							break;
						case "favourite":
							isInRoot = true;
							menuNav.Click ();
							showsNav.Unclick ();
							cacheNav.Unclick ();
							dramasNav.Unclick ();
							homeNav.Unclick ();
							ChangeView (favouritePage);
							favouritePage.Showed ();
							App.account.lastPage = link;
							break;
						case "menu":
							//Last Link
							lastLink = string.Empty;

							isInRoot = true;
							menuNav.Click ();
							cacheNav.Unclick ();
							dramasNav.Unclick ();
							homeNav.Unclick ();
							showsNav.Unclick ();
							ChangeView (menuPage);
							App.account.lastPage = link;
							break;
						}
						break;
					}
				}
			} catch (Exception ex) {
				Console.WriteLine ("[ERROR]" + ex.Message);
				// The report carries the exception message, the link that failed and the last
				// debugPoint.
				WebIO.shared.sendError ("error=Navto_" + ex.Message + "_NAV_" + link + "_DEBUG_" + App.debugPoint);
			}
			isClicked = false;
		}

		/// <summary>
		/// Waits 2 s, then shows the server announcement if its number differs from the one already
		/// read, using mustShow so a busy state cannot block it. Recording the number means each
		/// announcement appears once. A full-screen ad follows 3 s later whatever happened before.
		/// </summary>
		public async void GetAnnouncement ()
		{
			//Wait
			await Task.Delay (2000);

			//Web announcement
			try {
				if (App.config != null) {
					if (App.account.announceRead != App.config.serverAnnounceNum) {
						NavTo (App.config.serverAnnounce, true);

						//assign
						App.account.announceRead = App.config.serverAnnounceNum;
					}
				}

			} catch (Exception ex) {
				Console.WriteLine ("[ERROR]" + ex.Message);
				WebIO.shared.sendError ("error=GetAnnounce_" + ex.Message);
			}

			//Wait
			await Task.Delay (3000);

			//Full screen ad
			App.OpenFullScreenAdEx ();
		}

		/// <summary>
		/// Returns true only when the user confirms exiting; false means the back press was handled
		/// here. Outside a tab, back returns to lastPage, which only tab-level routes update. For
		/// example, after "album" opened from "dramas", back goes to "dramas".
		/// </summary>
		public async Task<bool> OnBackPressed ()
		{
			if (!isInRoot) {
				NavTo (App.account.lastPage);
				return false;

			}

			//Dialog
			var result = await DisplayAlert ("bubuTv!", "Really want to exit?\nYes to exit", "Yes", "No");
			if (result) {
				//Deal all caches
				for (var i = 0; i < App.account.caches.Count; i++) {
					// Every cache entry is cancelled before the account is saved.
					var cache = App.account.caches [i];
					//Cancel actions
					cache.Cancel ();
				}

				//Save data
				App.account.Save (true, true);
				return true;
			}
			return false;
		}
	}
}

/*
 * Builds a settings menu page: a pink top bar labelled "Setting" sits above a TableView whose rows
 * are tappable images sized from the page width. Update rebuilds the whole table on the main
 * thread, showing either a Facebook login banner or a profile row with a logout button, followed
 * by the same block of menu rows. The constructor calls Update once, and the logout handler calls
 * it again. Each menu image dims while its tap is handled, hands off to App.root navigation, the
 * LocalIO dependency service or an alert, then returns to full opacity.
 */
using System;
using System.Linq;

using Xamarin.Forms;

namespace ProjectKR
{
	public class MenuPage : AbsoluteLayout, CommonLib.ViewInterface
	{
		
		public MenuPage ()
		{
			// The page claims the full App.PageWidth by App.PageHeight area, and its children are
			// placed by absolute points below.
			this.WidthRequest = App.PageWidth;
			this.HeightRequest = App.PageHeight;

			var cdeBackImg = new Image{ HorizontalOptions = LayoutOptions.Start, VerticalOptions = LayoutOptions.CenterAndExpand, HeightRequest = Config.TopNavHeight * 0.8, Source = ImageSource.FromFile("nav_4.png") };
			var cdeBackLbl = new CommonLib.SmallLabel{ Text = "Setting", TextColor = Color.White, LineBreakMode = LineBreakMode.TailTruncation, Font = Font.SystemFontOfSize(Config.TopNavHeight * 0.3), HorizontalOptions = LayoutOptions.StartAndExpand };
			// The bar is TopNavHeight tall with TopNavPadding on top, and the image and label are
			// framed by 10-wide spacer labels on each side.
			var cdeBack = (new CommonLib.HStack{ Padding = new Thickness(0, Config.TopNavPadding, 0, 0), Spacing = 2, VerticalOptions = LayoutOptions.Start, HorizontalOptions = LayoutOptions.FillAndExpand, WidthRequest = App.PageWidth, HeightRequest = Config.TopNavHeight, BackgroundColor = Color.FromHex("FC75A2") })
				.Add(new CommonLib.SpaceLabel(10, 0))
				.Add(cdeBackImg)
				.Add(cdeBackLbl)
				.Add(new CommonLib.SpaceLabel(10, 0));
			
			int baseW = 770;
			int baseH = 200;
			// With floating-point division this reduces to App.PageWidth / baseW; for example, a
			// 385-wide page gives 1 + (385 - 770) / 770 = 0.5, so the login image becomes 385x100.
			double ratio = 1 + (App.PageWidth - baseW) / baseW;
			menuLogin = new Image
			{
				VerticalOptions = LayoutOptions.FillAndExpand,
				WidthRequest = baseW * ratio,
				HeightRequest = baseH * ratio,
				Source = ImageSource.FromFile("menu0.png"),
				Aspect = Aspect.Fill
			};
			// Only starts the platform Facebook login through the global LocalIO instance; this
			// handler does not rebuild the table itself.
			menuLogin.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = new Command(() =>
						{
							var dep = Xamarin.Forms.DependencyService.Get<LocalIO>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);
							dep.FacebookLogin();
						})
				});

			baseW = 770;
			baseH = 50;
			ratio = 1 + (App.PageWidth - baseW) / baseW;
			menulogout = new Image
			{
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = baseW * ratio,
				HeightRequest = baseH * ratio,
				Aspect = Aspect.Fill,
				Source = ImageSource.FromFile("menuLogout.png")
			};
			menulogout.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = new Command(async() =>
						{
							// FadeTo animates down to 0.6 and the explicit assignment keeps it
							// there while logout runs. Opacity then snaps back to 1 without
							// animation, and Update only queues the table rebuild on the main
							// thread.
							await menulogout.FadeTo(0.6);
							menulogout.Opacity = 0.6;
							var dep = Xamarin.Forms.DependencyService.Get<LocalIO>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);
							dep.FacebookLogout();
							Update();
							menulogout.Opacity = 1;
						})
				});

			// This ratio also sizes menuFavourite, menuSupport, menuStore, menuVersion and menuFaq,
			// which share the 770x106 artwork size.
			baseW = 770;
			baseH = 106;
			ratio = 1 + (App.PageWidth - baseW) / baseW;
			menuPromote = new Image
			{
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = baseW * ratio,
				HeightRequest = baseH * ratio,
				Aspect = Aspect.Fill,
				Source = ImageSource.FromFile("menu1.png")
			};
			menuPromote.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = new Command(async() =>
						{
							await menuPromote.FadeTo(0.6);
							menuPromote.Opacity = 0.6;
							App.root.NavTo("promoteBox", true);
							menuPromote.Opacity = 1;
						})
				});

			menuFavourite = new Image
			{
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = baseW * ratio,
				HeightRequest = baseH * ratio,
				Aspect = Aspect.Fill,
				Source = ImageSource.FromFile("menu00.png")
			};
			menuFavourite.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = new Command(async() =>
						{
							await menuFavourite.FadeTo(0.6);
							menuFavourite.Opacity = 0.6;
							App.root.NavTo("favourite", true);
							menuFavourite.Opacity = 1;
						})
				});

			menuSupport = new Image
			{
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = baseW * ratio,
				HeightRequest = baseH * ratio,
				Aspect = Aspect.Fill,
				Source = ImageSource.FromFile("menu2.png")
			};
			menuSupport.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = new Command(async() =>
						{
							await menuSupport.FadeTo(0.6);
							menuSupport.Opacity = 0.6;
							// DisplayAlert returns true for "OK", so the email is composed only
							// then; the subject carries Config.Ver and the body carries the
							// account reference.
							if(await App.root.DisplayAlert("Info", "If this is error report\nPlease left us the show title , Ep num and problem detail.", "OK", "No"))
							{
								var dep = Xamarin.Forms.DependencyService.Get<LocalIO>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);
								dep.SendEmail("Inquiry"+Config.Ver, "-------------\nRef:\n"+App.account.account+"\n-------------\nYour content:\n", "support@mail.example");
							}
							menuSupport.Opacity = 1;
						})
				});

			menuStore = new Image
			{
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = baseW * ratio,
				HeightRequest = baseH * ratio,
				Aspect = Aspect.Fill,
				Source = ImageSource.FromFile("menu3.png")
			};
			menuStore.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = new Command(async() =>
						{
							await menuStore.FadeTo(0.6);
							menuStore.Opacity = 0.6;
							var dep = Xamarin.Forms.DependencyService.Get<LocalIO>(Xamarin.Forms.DependencyFetchTarget.GlobalInstance);
							dep.OpenWebBrowser(App.config.store);
							menuStore.Opacity = 1;
						})
				});

			menuVersion = new Image
			{
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = baseW * ratio,
				HeightRequest = baseH * ratio,
				Aspect = Aspect.Fill,
				Source = ImageSource.FromFile("menu4.png")
			};
			menuVersion.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = new Command(async() =>
						{
							await menuVersion.FadeTo(0.6);
							menuVersion.Opacity = 0.6;
							// When no remote version is known, no dialog appears and the image
							// just returns to full opacity.
							if(App.config.verNow != string.Empty)
							{

								// Any difference between the local and remote strings counts as a
								// new version, since only a non-zero result is tested, not its
								// sign.
								if(string.Compare(Config.Ver, App.config.verNow) != 0)
								{
									if(await App.root.DisplayAlert("Info", "New version found!\nGo to update ?", "Yes", "No"))
									{
										// Update prompts use the "openWeb@MUTE@" route prefix,
										// while the FAQ row uses "web@"; both point at
										// App.config.announcePage with a different action query.
										App.root.NavTo("openWeb@MUTE@"+App.config.announcePage+"?action=update", true);
									}
								}
								else
								{
									await App.root.DisplayAlert("Info", "This is lastest version.", "OK");
								}
							}
							menuVersion.Opacity = 1;
						})
				});

			menuFaq = new Image
			{
				VerticalOptions = LayoutOptions.Start,
				WidthRequest = baseW * ratio,
				HeightRequest = baseH * ratio,
				Aspect = Aspect.Fill,
				Source = ImageSource.FromFile("menu5.png")
			};
			menuFaq.GestureRecognizers.Add(new TapGestureRecognizer()
				{
					Command = new Command(async() =>
						{
							await menuFaq.FadeTo(0.6);
							menuFaq.Opacity = 0.6;
							App.root.NavTo("web@"+App.config.announcePage+"?action=questions", true);
							menuFaq.Opacity = 1;
						})
				});

			// Uneven rows let each ViewCell take the height of its scaled image instead of a fixed
			// row height.
			table = new TableView{ 
				HeightRequest = App.PageHeight - Config.TopNavHeight,
				WidthRequest = App.PageWidth,
				HasUnevenRows = true,
				Intent = TableIntent.Form,
				HorizontalOptions = LayoutOptions.FillAndExpand, 
				VerticalOptions = LayoutOptions.FillAndExpand
			};
			
			// The top bar is added after the table, so it is drawn over the table rather than
			// under it.
			this.Children.Add(table, new Point(0, Config.TopNavPadding+Config.TopNavHeight));
			this.Children.Add(cdeBack, new Point(0, 0));

			// Must come after the table is created, because the queued rebuild dereferences table.
			Update();
		}

		/// <summary>
		/// Set by the first Showed call so that the favourites are regrouped only once, unless the
		/// account's like flag asks for it again.
		/// </summary>
		private bool isInit = false;
		private TableView table;
		private TableSection tabTop;
		private Image menuLogin;
		private Image menuFavourite;
		private Image menuPromote;
		private Image menuSupport;
		private Image menuStore;
		private Image menuVersion;
		private Image menuFaq;
		private Image menulogout;

		/// <summary>
		/// Writes IsVisible only when the requested state differs from the current one.
		/// </summary>
		public void _Show (bool show)
		{
			if(show && !IsVisible)
			{
				IsVisible = true;
			}
			else if(!show && IsVisible)
			{
				IsVisible = false;
			}
		}

		public void Update ()
		{
			// Posted to the main thread, so it is callable from any thread, but the rebuild
			// happens after Update returns.
			Device.BeginInvokeOnMainThread(()=>{
				// The whole tree is replaced on every call, while the same Image fields and their
				// tap handlers are reused in the new cells.
				table.Root = null;
				// A non-empty Facebook token selects the profile layout, which shows the Graph
				// picture at 200x200, the account name and the logout button.
				if(App.account.facebookToken != string.Empty)
				{
					table.Root = (new TableRoot{ 
						(new TableSection("Info") { 
							(new ImageCell { 
								ImageSource=ImageSource.FromUri(new Uri("https://graph.facebook.com/" + App.account.facebookId + "/picture?width=200&height=200")), 
								Text=App.account.facebookName,
								Detail="Show your FB picture on comment.",
								Command = new Command(async()=>{

								}) 
								}),
							(new ViewCell { View = menulogout }), 
							}),
						(new TableSection("Version： "+Config.Ver+" Cache Limit： "+(App.config != null ? App.config.cacheCnt.ToString() : string.Empty)) {
							(new ViewCell{View = menuPromote}), 
							(new ViewCell{View = menuFavourite}), 
							(new ViewCell{View = menuSupport}), 
							(new ViewCell{View = menuStore}), 
							(new ViewCell{View = menuVersion}),
							(new ViewCell{View = menuFaq}), 
						})
					});
				}
				else
				{
					// Logged out, the first section holds only the login banner, whose cell height
					// is copied from the image's scaled HeightRequest.
					table.Root = (new TableRoot{ 
						(new TableSection() { (new ViewCell { Height = menuLogin.HeightRequest, View = menuLogin }), }),
						(new TableSection("Version： "+Config.Ver+" Cache Limit： "+(App.config != null ? App.config.cacheCnt.ToString() : string.Empty)) {
							(new ViewCell{View = menuPromote}), 
							(new ViewCell{View = menuFavourite}), 
							(new ViewCell{View = menuSupport}), 
							(new ViewCell{View = menuStore}), 
							(new ViewCell{View = menuVersion}),
							(new ViewCell{View = menuFaq}), 
						})
					});
				}
			});
		}

		public void Showed ()
		{
			// Runs on the first show, or when IsLikeUpdated is set; clearing the flag makes later
			// shows skip the work until it is set again.
			if(!isInit || App.account.IsLikeUpdated)
			{
				isInit = true;
				App.account.IsLikeUpdated = false;

				var listData = new System.Collections.ObjectModel.ObservableCollection<ListRow>();
				// The busy indicator wraps the grouping, and it is switched off even when there
				// are no favourites.
				App.root.SetBusy(true, false);
				if(App.account.favourite != null)
				{
					var data = App.account.favourite;
					// i advances in the inner loop, not here, so each pass of the outer loop
					// consumes up to Config.Columns items; Config.Columns must be at least 1 or this
					// loop never ends.
					for(int i=0;i<data.Count;)
					{
						var tempD = new ListRow();
						for(int j=0; j<Config.Columns; ++j)
						{
							// The row index ends as the last slot index of the row; with 3 columns
							// and 5 favourites, row one gets i=2 with items 0 to 2, and row two
							// gets i=5 with items 3 and 4.
							tempD.i = i;
							if(i<data.Count)
							{
								tempD.albums.Add(data[i]);
							}
							++i;
						}
						listData.Add(tempD);
					}
				}
				App.root.SetBusy(false, false);
			}
		}
	}
}

/*
 * Home screen: a pink top bar with logo, title, announce and favourite buttons sits above a list
 * of Drama items drawn with OnePicTemplate. The first Showed call fetches the "new" list into
 * App.albumsNew and binds it to the list. Tapping an item either routes by its code or fetches
 * that album, fills the shared detail page and navigates to it. Tapping the same code again reuses
 * the album that was last loaded.
 */
using System;
using Xamarin.Forms;
using System.Threading.Tasks;
using CommonLib;

namespace ProjectKR
{
	public class HomePage : VStack, ViewInterface
	{
		public ListView mainList;
		

		bool isInit = false;
		public HomePage ()
        {
            Image logoImg = new Image 
			{	
				HorizontalOptions = LayoutOptions.Start, 
				VerticalOptions = LayoutOptions.CenterAndExpand, 
				HeightRequest = Config.TopNavHeight*0.8, 
				Source = ImageSource.FromFile("banner.png")
			};

            var logoLabel = new SmallLabel 
			{ 
				Text = "bubuTv!",
				TextColor = Color.White,
				LineBreakMode = LineBreakMode.TailTruncation,
				Font = Font.SystemFontOfSize(Config.TopNavHeight*0.3),
				HorizontalOptions = LayoutOptions.StartAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand 
			};

			#region announce
			Image announceBtn = new Image 
			{	
				HorizontalOptions = LayoutOptions.End, 
				VerticalOptions = LayoutOptions.CenterAndExpand, 
				HeightRequest = Config.TopNavHeight*0.8, 
				Source = ImageSource.FromFile("announce.png")

			};

			announceBtn.GestureRecognizers.Add (new TapGestureRecognizer { Command = new Command(()=>{

				// Opens the configured announce page with an action=announce query, routed through
				// the "web@" prefix.
				App.root.NavTo("web@"+App.config.announcePage+"?action=announce", false);	
				
			})});
			#endregion
			#region favourite
			Image favouriteBtn = new Image 
			{	
				HorizontalOptions = LayoutOptions.End, 
				VerticalOptions = LayoutOptions.CenterAndExpand, 
				HeightRequest = 30,
					Source = ImageSource.FromFile("favouriteIcon.png")

			};

			favouriteBtn.GestureRecognizers.Add (new TapGestureRecognizer { Command = new Command(()=>{

				
				App.root.NavTo("favourite", false);	
			})});
            #endregion

			//navigation
			var nav = new HStack 
			{
				Padding = new Thickness(0,Config.TopNavPadding,0,0),	
				Spacing = 2,
                VerticalOptions = LayoutOptions.Start,
				HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = Config.TopNavHeight,
                BackgroundColor = Color.FromHex("FC75A2"),
				Children = {
					new SpaceLabel(10,0),
					logoImg,  
					logoLabel, 
					new SpaceLabel(10,0),
					announceBtn, 
					new SpaceLabel(10,0),
					favouriteBtn,
					new SpaceLabel(10,0)
				}
			};	

			var dataTemplate = new DataTemplate (typeof(OnePicTemplate));
			dataTemplate.CreateContent();
			this.mainList = new ListView{ 
				HorizontalOptions = LayoutOptions.FillAndExpand, 
				VerticalOptions = LayoutOptions.FillAndExpand,
				HasUnevenRows = true,
				ItemTemplate = dataTemplate,
				BackgroundColor = Color.Transparent
			};

			mainList.ItemTapped += async (sender, e) => {
				if(e.Item != null)
				{
					Drama drama = (Drama)e.Item;
					if(drama != null && drama.code != null && drama.code != string.Empty){
						// Codes containing "nav=" are routes, not albums: "nav=favourite" becomes
						// NavTo("favourite").
						if(drama.code.IndexOf("nav=") >= 0)
							App.root.NavTo(drama.code.Replace("nav=",string.Empty));
						else{
							App.account.watchCnt++;
							// Only a code different from the one last loaded triggers a fetch; a
							// repeat tap reuses App.detailAlbum.
							if(string.Compare(App.DetailCodeNow, drama.code) != 0)
							{
								App.root.SetBusy(true);

								// Cleared before the await, so a failed fetch leaves null rather
								// than the previous album.
								App.detailAlbum = null;
								App.detailAlbum = await WebIO.shared.getAlbum(drama.code);
								App.root.SetBusy(false);
								if(App.detailAlbum != null)
								{
									// Set only after a successful fetch; a failed fetch clears it
									// below, so any show is fetched again on the next tap.
									App.DetailCodeNow = drama.code;
									// Title, poster and content are set before navigation so the
									// page appears already filled; AfterNav runs after NavTo.
									App.root.detailPage.title.Text = App.detailAlbum.titleEx;

									App.root.detailPage.commentStack.IsVisible = false;

									App.root.detailPage.SetPoster();

									App.root.detailPage.Update();

									App.root.NavTo("album", false);

									App.root.detailPage.AfterNav();
								}
								else
								{
									App.DetailCodeNow = string.Empty;
									await App.root.DisplayAlert("Error", "Get data failed\nMaybe server maintenancing\nOr connection error\nTry to restart App", "OK");
								}

							}else{
								App.root.NavTo("album", false);
							}
						}
					}
				}

				// Clears the selection so the tapped row is no longer highlighted.
				mainList.SelectedItem = null;
			};

             
			this.Children.Add(nav);      
			this.Children.Add(mainList);


		}    

		#region main
		/// <summary>
		/// Changes IsVisible only when it differs from the request.
		/// </summary>
		public void _Show(bool show)
		{
			if (show && !IsVisible) {
				IsVisible = true;

			} else if (!show && IsVisible) {
				IsVisible = false;
			}
		}

		public async Task Showed()
		{

			if(!isInit){
				// Set before the await, so the list is fetched at most once per page, even if the
				// fetch fails or Showed is called again in the meantime.
				isInit = true;
				App.albumsNew = null;

				App.root.SetBusy (true);

				App.albumsNew = await WebIO.shared.getList("new", string.Empty);

				if (App.albumsNew != null) {
					this.mainList.ItemsSource = App.albumsNew;
				} else {
					// The alert is not awaited, so the busy indicator is cleared right away.
					App.root.DisplayAlert ("Error", "Get data failed\nMaybe server maintenancing\nOr connection error\nTry to restart App", "OK");
				}
				App.root.SetBusy (false);
			}


		}
		#endregion
	}
}

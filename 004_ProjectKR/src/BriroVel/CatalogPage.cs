/*
 * Shows the drama catalogue as a grid-like list, with a top bar for sort, genre, refresh and
 * search. Showed is the one loader: it reuses the cached App.albums list, or fetches it when null,
 * and then sorts or filters it. It packs the result into ListRow rows for the ListView. Search,
 * PickerChange and TapOnSort all call Showed, and TapOnRefresh nulls the cache so the next load
 * fetches again. isSearch and the refresh icon track whether a search or genre filter is active.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using CommonLib;
using ProjectKR;


namespace BriroVel
{
	public class CatalogPage : VStack, ViewInterface
	{
		/// <summary>
		/// The index and args of the last load. Showed skips reloading when both match, and an
		/// empty _index means nothing counts as loaded.
		/// </summary>
		string _index = string.Empty;
		string _args = string.Empty;

		Image searchBtn;

		/// <summary>
		/// Holds the hit count of the last successful name search, and is -1 after any other load.
		/// </summary>
		int searchCnt = -1;

		public SmallLabel rankLabel;
		public Image refreshBtn;

		/// <summary>
		/// Set to 1 while a search or genre filter is shown, which is also when the refresh button
		/// shows clear.png; TapOnRefresh resets it.
		/// </summary>
		public int isSearch=0;

		public ListView mainList;

		Picker picker;
		string[] listPicker;

		/// <summary>
		/// Maps each sort menu label to the index string that Showed understands.
		/// </summary>
		Dictionary<string, string> listPickerData = new Dictionary<string, string>
		{
			{ "By Newest", "updateTime" },
			{ "By Popular", "playCnt" },
			{ "By Completed", "endHot" },
			{ "By Genre", "type" }
		};

		string[] genres = { "Action", "Comedy","Romance","Shounen","School","Fantasy","Sci-Fi","Comedy","Supernatural","Drama","Slice of Life","Ecchi","Adventure","Adventure","Mecha","Magic","Seinen","Harem","Shoujo","Super Power" ,"Drama", "Mystery"};

		public CatalogPage()
		{
			HorizontalOptions = LayoutOptions.FillAndExpand;
			VerticalOptions = LayoutOptions.FillAndExpand;

			var rank = new Image
			{
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = Config.TopNavHeight * 0.8,
				Source = ImageSource.FromFile("rank.png")
			};

			rankLabel = new SmallLabel
			{
				Text = string.Empty,
				TextColor = Color.White,
				LineBreakMode = LineBreakMode.TailTruncation,
				Font = Font.SystemFontOfSize(Config.TopNavHeight*0.3)
			};

			var rankInfo = new HStack
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Spacing = 3.0,
				Children = { rank, rankLabel }
			};

			refreshBtn = new Image
			{
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = Config.TopNavHeight * 0.8,
				Source = ImageSource.FromFile("refresh.png")
			};
				
			var refreshTap = new TapGestureRecognizer
			{
				Command = new Command(TapOnRefresh)
			};	
			refreshBtn.GestureRecognizers.Add(refreshTap);

			searchBtn = new Image
			{
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HeightRequest = Config.TopNavHeight*0.8,
				Source = ImageSource.FromFile("search.png")
			};
				
			var searchTap = new TapGestureRecognizer
			{
				Command = new Command(TapOnSearch)
			};	
			searchBtn.GestureRecognizers.Add(searchTap);

			// Sized to zero so it takes no room in the bar; TapOnSort opens it with Focus when the
			// genre option is chosen.
			picker = new Picker
			{
				Title = "Genre",
				WidthRequest = 0, 
				HeightRequest = 0
			};

			foreach (var item in genres)
			{
				picker.Items.Add(item);
			}	
			picker.SelectedIndexChanged += PickerChange;
			var navStack = new HStack
			{
				Padding = new Thickness(0, Config.TopNavPadding, 0, 0),
				Spacing = 2.0,
				HorizontalOptions = LayoutOptions.FillAndExpand,
				HeightRequest = Config.TopNavHeight,
				BackgroundColor = Color.FromHex("56ccef"),
				Children = { new SpaceLabel(10), rankInfo, picker, refreshBtn, new SpaceLabel(5), searchBtn, new SpaceLabel(10) }
			};

			// Copies the menu labels into an array because DisplayActionSheet takes its buttons as
			// a string array.
			listPicker = new string[listPickerData.Count];
			int i = 0;
			foreach (var item in listPickerData.Keys)
			{
				listPicker[i] = item;
				i++;
			}
			var sortTap = new TapGestureRecognizer
			{
				Command = new Command(TapOnSort)
			};
			rankInfo.GestureRecognizers.Add(sortTap);

			Children.Add( navStack );
			Children.Add( new Label{ HeightRequest = 2.0, Text = string.Empty } );

			var template = new DataTemplate(typeof(ListPageTemplate));
			template.CreateContent();
					
			//Init listview
			mainList = new ListView
				{
					HorizontalOptions = LayoutOptions.FillAndExpand,
					VerticalOptions = LayoutOptions.FillAndExpand,
					HasUnevenRows = true,
					ItemTemplate = template,
					BackgroundColor = Color.Transparent
				};
			// Clearing the selection keeps a tapped row from staying selected.
			mainList.ItemTapped += (object sender, ItemTappedEventArgs e) =>
				{
					mainList.SelectedItem = null;
				};
			Children.Add( mainList );		
		}


		/// <summary>
		/// An empty key loads the newest-first list, and any other key runs a name search. The hit
		/// count is shown only when Showed's name branch succeeds. For example, searching the same
		/// key twice returns early from Showed, so searchCnt stays -1 and no message appears.
		/// </summary>
		public async Task Search(string key)
		{
			// Set before the isTapped check, so it stays 1 even when the search is skipped.
			isSearch = 1;
			if(App.root.isTapped == true) return;
			try
			{
				if( key == string.Empty ) await Showed("updateTime",null);
				else 
					await Showed("name", key);
				if(searchCnt>=0)App.root.NavTo("message@Found: "+searchCnt,true);
				refreshBtn.Source=null;
				refreshBtn.Source = ImageSource.FromFile("clear.png");
			}
			catch(Exception e){Console.WriteLine("[Search]"+e.Message);}
		}


		/// <summary>
		/// Changes IsVisible only when it differs from the requested state.
		/// </summary>
		public void _Show(bool show)
		{
			if (show && !this.IsVisible)
			{
				this.IsVisible = true;
			} else if( !show && this.IsVisible)
			{
				this.IsVisible = false;
			}
		}

		public async Task Showed(string index = "default", string args = null)
		{
			// Reset before the early return, so a skipped load never leaves an old count behind.
			searchCnt = -1;
			if( _index != string.Empty && _index == index && args == _args ) return;

			App.root.SetBusy(true,false);
			_index = index;
			_args = args;			
			// Genre filters are not stored as the account's default sort; every other index,
			// including a search, is stored.
			if( index != "type" )
			{
				App.account.dramasDefaultSort = index;
				App.account.dramasDefaultSortArg = args;
			}

			try
			{
				// App.albums is fetched only when it is null, so a load for any index reuses the
				// cached list. A new server list is fetched only after refresh has nulled it, and
				// it is the whole catalogue whatever index is asked for.
				if(App.albums==null) App.albums = await WebIO.shared.getList( "default" );
				if(App.albums==null )
				{
					// Cleared, so asking for the same sort again retries the fetch.
					_index = string.Empty;
					App.root.DisplayAlert("Info","Get data failed\nMaybe server maintenancing\nOr connection error\nTry to restart App","OK");
				}
			}
			catch(Exception e){
				Console.WriteLine("[ERROR]"+e.Message); 
				WebIO.shared.sendError("error=LoadList_"+e.Message);
			}
			try
			{	if(App.albums!=null)
				{		
					// Takes the cached list itself rather than a copy, so the Sort calls below
					// reorder App.albums in place.
					List<Drama> result = App.albums;

					// "default" falls into the popular branch: highest clickTotalCnt first,
					// because the comparison is negated.
					if( index == "playCnt" || index == "default" )
					{
						rankLabel.Text = "By Popular";
						try{result.Sort((Drama x, Drama y) => { return -(x.clickTotalCnt.CompareTo(y.clickTotalCnt)); });}
						catch(Exception e){Console.WriteLine("[SORTERROR]"+e.Message); }
					}
					else if( index == "updateTime")
					{
						rankLabel.Text = "By Newest";
						try{result.Sort((Drama x, Drama y) => { return -(x.updateTime.CompareTo(y.updateTime)); });}
						catch(Exception e){Console.WriteLine("[SORTERROR]"+e.Message); }
					}
					else if( index == "name")//search
					{						
						// The name search fetches its own list from the server into
						// App.albumsName, while App.albums stays as the full catalogue.
						App.root.SetBusy(true,false);
						App.albumsName = null;

						App.albumsName = await WebIO.shared.getList("name",args);					
						if ( App.albumsName != null )
						{
							result = App.albumsName;
							searchCnt = result.Count;
							try{result.Sort(( Drama x, Drama y ) => { return -(x.clickTotalCnt.CompareTo(y.clickTotalCnt)); });}
							catch(Exception e){Console.WriteLine("[SORTERROR]"+e.Message); }
						}
						else
						{
							// On failure, result is still the cached full list, so the full
							// catalogue is shown instead.
							App.root.NavTo("message@Get data failed.Please try again later.",true);
						}					
						App.root.SetBusy(false,false);	
					}
					else if( index == "type")
					{
						var filtered = new List<Drama>();
						
						rankLabel.Text = "Sort by <"+args+">";
						// Keeps a drama when args occurs in its tags, then orders the matches by
						// popularity.
						for( int i = 0; i < App.albums.Count; i++ )
						{								
							if( App.albums[i].tags.IndexOf(args) >= 0 ) 
								filtered.Add(App.albums[i]);
						}
						try{filtered.Sort(( Drama x, Drama y ) => { return -(x.clickTotalCnt.CompareTo(y.clickTotalCnt)); });}
						catch(Exception e){Console.WriteLine("[SORTERROR]"+e.Message); }
						result = filtered;
					}
					else if( index == "endHot" )
					{
						var filtered = new List<Drama>();

						rankLabel.Text = "By Completed";
						for( int i = 0; i < App.albums.Count; i++ )
						{								
							// Matches tags containing "omplete", then orders the matches by
							// popularity.
							if( App.albums[i].tags.IndexOf("omplete") >= 0 ) 
								filtered.Add(App.albums[i]);
						}	
						try{filtered.Sort(( Drama x, Drama y ) => { return -(x.clickTotalCnt.CompareTo(y.clickTotalCnt)); });}
						catch(Exception e){Console.WriteLine("[SORTERROR]"+e.Message); }
						result = filtered;
					}

					ObservableCollection<ListRow> rows = new ObservableCollection<ListRow>();
					int next=0;	

					// Packs the items into rows of Config.Columns cells. For example, with 3
					// columns and 7 items the rows hold 3, 3 and 1 items, and every row's i ends
					// at its last column's index.
					while( next < result.Count)
					{					
						ListRow row = new ListRow();
						for( int j=0;j<Config.Columns;j++)
						{
							row.i = next;

							// The last row may be short. next still advances past the end, so the
							// while loop stops after this row.
							if(next<result.Count)
							{
								row.albums.Add( result[next] );		
							}
							next++;


						}
						rows.Add(row);							
					}
					// The old rows are detached before the new collection is attached.
					mainList.ItemsSource = null;
					mainList.ItemsSource = rows;
					UpdateChildrenLayout();	
				}
			}
			catch(Exception e){
				Console.WriteLine("[ERROR]"+e.Message); 
				WebIO.shared.sendError("error=LoadList2_"+e.Message);
			}
			// Called on every path after the early return, including failures, so the busy state
			// is cleared.
			App.root.SetBusy(false,false);
		}

		/// <summary>
		/// Leaving a search or filter also resets the stored default sort to "default", and the
		/// icon goes back to refresh.png.
		/// </summary>
		async void TapOnRefresh(){
			await refreshBtn.FadeTo(0.8,100);
			if(isSearch==1)
			{
				App.account.dramasDefaultSort = "default";
				App.account.dramasDefaultSortArg = string.Empty;
				isSearch = 0;
				refreshBtn.Source=null;
				refreshBtn.Source = ImageSource.FromFile("refresh.png");
			}
			// Clearing _index and App.albums makes the next Showed skip its early return and fetch
			// the list again.
			_index = string.Empty;
			App.albums=null;
			App.root.NavTo("list",false);
			await refreshBtn.FadeTo(1.0,100);
		}

		async void TapOnSearch(){
			await searchBtn.FadeTo(0.8,100);
			App.root.NavTo("search",false);
			await searchBtn.FadeTo(1.0,100);
		}

		async void PickerChange(object sender, EventArgs args)
		{
			Picker p = (Picker)sender;
			// A cleared selection reports -1 and must not be used to index genres.
			if( p.SelectedIndex == -1 ) { p.Unfocus(); return; }

			// Returns while App.root.isTapped is true, but the busy state is not set and the
			// picker keeps its selection.
			if(App.root.isTapped == true) return;
			App.root.SetBusy(true,false);
			// The picker items were filled from genres in order, so SelectedIndex indexes genres
			// directly.
			await Showed( "type",genres[p.SelectedIndex] );
			App.root.SetBusy(false,false);
			// Set after Showed, so the refresh button switches to the clear icon once the filtered
			// list is shown.
			isSearch = 1;
			refreshBtn.Source=null;
			refreshBtn.Source = ImageSource.FromFile("clear.png");
			// Cleared, so picking the same genre again raises the change once more.
			p.SelectedIndex = -1;
			p.Unfocus();
		}
		async void TapOnSort(){
			// The cancel button's text "No" has no "By", so cancelling returns either null or
			// "No", and both fail the check below.
			string action = await App.root.DisplayActionSheet("Sort By","No",null,  listPicker);
			if(action!=null&&action.IndexOf("By") >= 0)
			{
				// Only labels from listPickerData can reach here, so the lookup finds a key.
				var type = listPickerData[action];
				if( type == "type" )
				{
					// The genre choice only opens the picker; the load happens in PickerChange
					// once a genre is picked.
					picker.Focus();

				}
				else 
				{
					if(App.root.isTapped == true) return;
					App.root.SetBusy(true,false);
					// Called with no args, so picking the sort that is already shown returns early
					// from Showed without a reload.
					await Showed(type);
					App.root.SetBusy(false,false);

				}
			}
		}	
	}
}

/*
 * Builds a scrolling list of album posters and shows a small page that plays a fixed video.
 * ListPageTemplate is one list row that holds Config.Columns ListCellAlbum cells, and it loads or
 * clears their posters after short delays as the row appears and disappears. Each ListCellAlbum
 * picks its album from the bound ListRow by column index, scales the poster to its width and, on
 * tap, navigates straight away or fetches the album through WebIO before opening the "album" page.
 * App.DetailCodeNow and App.detailAlbum are shared between cells, so a second tap on the open
 * album reuses what was already fetched. VisitorRoot sets the App player fields and starts the
 * platform player; LanguageClass holds a tw/en string pair.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Newtonsoft.Json;


using CommonLib;
using ProjectKR;

namespace BriroVel
{
	public class ListPageTemplate:ViewCell
	{
		/// <summary>
		/// Set by OnAppearing and OnDisappearing and read again once the delays end, so a row that
		/// scrolled away in the meantime does no work.
		/// </summary>
		bool visible = false;
		public ListPageTemplate()
		{
			mainStack = new HStack {BackgroundColor = Color.White, Spacing = 10, Padding = new Thickness(10, 0)};
			for (int i = 0; i < Config.Columns; i++)
			{
				// The 20 is the row's 10-unit padding on each side, and the 10 per gap is the row
				// spacing; with PageWidth 360 and 3 columns each cell gets (360-20-20)/3 ≈ 106.7.
				var albumCell = new ListCellAlbum((App.PageWidth - 20 - 10 * (Config.Columns - 1)) / Config.Columns, i);
				mainStack.Children.Add(albumCell);
			}
			View = mainStack;

			this.BindingContextChanged += (sender, e) =>
			{
				var row = (ListRow)BindingContext;
				if (row != null)
				{
					// OnDisappearing reads this index to decide whether the row may drop its
					// images.
					rowIndex = row.i;
				}
			};
		}
		HStack mainStack;
		int rowIndex;

		/// <summary>
		/// Waits 150 ms, then asks every cell to load only if the row is still visible, so rows
		/// flung past quickly start no downloads.
		/// </summary>
		async Task DelayLoadImage()
		{
			try
			{
				await Task.Delay(150);
				if (visible)
				{
					for (int i = 0; i < mainStack.Children.Count; i++)
					{
						var albumCell = (ListCellAlbum)mainStack.Children[i];
						albumCell.LoadImage();
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine("[DelayLoadImage]" + ex.Message);
			}
		}

		/// <summary>
		/// Waits a full second and clears the posters only if the row is still hidden or the dramas
		/// page itself is no longer shown.
		/// </summary>
		async Task DelayRemoveImage()
		{
			try
			{
				await Task.Delay(1000);
				if (!visible || !App.root.dramasPage.IsVisible)
				{
					for (int i = 0; i < mainStack.Children.Count; i++)
					{
						var albumCell = (ListCellAlbum)mainStack.Children[i];
						albumCell.RemoveImage();
					}
				}
			}
			catch(Exception ex)
			{
				Console.WriteLine("[DelayRemoveImage]" + ex.Message);
			}
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			visible = true;
			// Not awaited: the row returns at once and the load runs in the background.
			DelayLoadImage();
		}

		protected override void OnDisappearing()
		{
			// Rows 0 to 6 skip this block entirely, so their visible flag stays true and their
			// posters are never cleared here.
			if(rowIndex>6)
			{
				base.OnDisappearing();
				visible = false;
				DelayRemoveImage();
			}
		}


	}

	public class ListCellAlbum:AbsoluteLayout
	{
		public ListCellAlbum(double w, int _column)
		{
			WidthRequest = w;
			MinimumHeightRequest = 320;
			column = _column;

			title = new MediumLabel
			{ 
				TextColor = Color.FromHex("00526b"),
				Text = string.Empty, XAlign=TextAlignment.Center, YAlign = TextAlignment.End,
				WidthRequest = w - 10, Font=Font.SystemFontOfSize(14), LineBreakMode = LineBreakMode.TailTruncation,
				HorizontalOptions = LayoutOptions.CenterAndExpand
			};

			var chapter = new LargeLabel
			{
				Text = string.Empty,
				XAlign = TextAlignment.End,
				TextColor = Color.FromHex("ffd53e"),
				LineBreakMode = LineBreakMode.TailTruncation,
				WidthRequest = (w - 10) * 0.5,
				Font = Font.BoldSystemFontOfSize(w * 0.15)
			};
			// Added before the yellow label and drawn one unit right and down of it, so it sits
			// underneath as a black shadow of the same number.
			var chapterStroke = new LargeLabel
			{
				Text = string.Empty,
				XAlign = TextAlignment.End,
				TextColor = Color.Black,
				LineBreakMode = LineBreakMode.TailTruncation,
				WidthRequest = (w - 10) * 0.5,
				Font = Font.BoldSystemFontOfSize(w * 0.15)
			};

			var hLine = new BoxView
			{
				HeightRequest = 20,
				WidthRequest = w,
				Color = Color.FromHex("ffd53e")
			};

			image = new Image
			{ 
				Aspect = Aspect.Fill,
				WidthRequest = WidthRequest,
				HeightRequest = HeightRequest - 25,
				HorizontalOptions = LayoutOptions.FillAndExpand
			};

			// Children drawn later sit on top: the bar and labels cover the image, and
			// touchLayout, added last, catches taps over the upper area.
			Children.Add(image, new Point(0, 20));
			Children.Add(hLine, new Point(0, 0));
			Children.Add(title, new Point(0,0));
			Children.Add(chapterStroke,new Point(image.WidthRequest * 0.5 + 1, 26));
			Children.Add(chapter, new Point(image.WidthRequest * 0.5, 25));


			var updateTime = new SmallLabel{
				Text=string.Empty, XAlign=TextAlignment.Start, 
				LineBreakMode = LineBreakMode.TailTruncation, 
				WidthRequest = (w - 10) * 0.7, HorizontalOptions = LayoutOptions.End};


			var infoStack = new HStack {  Padding = new Thickness(5,0), WidthRequest = (w - 10) * 0.7
										,HorizontalOptions = LayoutOptions.FillAndExpand
										, BackgroundColor = Color.FromRgba(255,255,255,220)};
			infoStack.Children.Add(updateTime);
			Children.Add(infoStack, new Point(0,70));

			// An empty layer over the top of the cell; the binding handler later sets its height
			// to 70% of the image height.
			var touchLayout = new AbsoluteLayout{ MinimumHeightRequest = 80, WidthRequest = w};
			Children.Add(touchLayout, new Point(0,0));

			var tapGes = new TapGestureRecognizer{Command = new Command(async () => {
					try
					{
						// A code containing "nav=" names a navigation target; the prefix is
						// stripped and the rest is passed to NavTo.
						if(code.IndexOf("nav=")>=0)
						{
							App.root.NavTo(code.Replace("nav=",string.Empty), true);
						} else {

							++App.account.watchCnt;

							// Only a code that differs from the open album is fetched; a matching
							// code just navigates back to the loaded page.
							if(string.Compare(App.DetailCodeNow,code)!=0)
							{
								App.root.SetBusy(true);

								// Cleared before the await, so a failed fetch leaves null rather
								// than the previous album.
								App.detailAlbum = null;
								//GetData
								App.detailAlbum = await WebIO.shared.getAlbum(code);
								App.root.SetBusy(false);
								if(App.detailAlbum == null)
								{
									// The open show's code goes too, so any show is fetched again on
									// the next tap.
									App.DetailCodeNow = string.Empty;
									await App.root.DisplayAlert("Info", "Get data failed\nMaybe server maintenancing\nOr connection error", "OK");
								}
								else
								{
									App.DetailCodeNow = code;

									// The detail page is filled before NavTo, and AfterNav runs
									// only after navigation.
									App.root.detailPage.title.Text = App.detailAlbum.titleEx;
									App.root.detailPage.commentStack.IsVisible = false;
									App.root.detailPage.SetPoster();
									App.root.detailPage.Update();
									App.root.NavTo("album");
									App.root.detailPage.AfterNav();
								}
							}
							else
								App.root.NavTo("album");
						}
					}
					catch(Exception ex)
					{
						Console.WriteLine("[ERROR]" + ex.Message);
						WebIO.shared.sendError( "error=CellAlbumClick_" + ex.Message);
					}
			})

			};

			touchLayout.GestureRecognizers.Add(tapGes);

			BindingContextChanged += (sender, e) => {

				try
				{
					var row = (ListRow)BindingContext;

					// Columns past the end of a short last row hide their cell.
					if (row != null && column < row.albums.Count) {
						var data = row.albums[column];
						poster = data.poster_s.img;
						code = data.code;

						// Works out to WidthRequest / w: a cell 120 wide and a poster 240×360 give
						// scale 0.5, so the image is 120×180 and the cell 180+5+20 = 205 high.
						var scale = 1 + ((WidthRequest - data.poster_s.w) / data.poster_s.w);
						
						// The bail-out on zero or negative size comes after the division, so a
						// zero width has already given an infinite or NaN scale; the cell is
						// hidden and the assignments below are skipped.
						if (data.poster_s.w <= 0 || data.poster_s.h <= 0)
						{
							IsVisible = false;
							return;
						}

						// The 20 matches the image's offset below the top bar.
						HeightRequest = (data.poster_s.h * scale) + 5 + 20;
						image.WidthRequest = data.poster_s.w * scale;
						image.HeightRequest = data.poster_s.h * scale;
						if (image.HeightRequest >= 10)
						{
							touchLayout.HeightRequest = image.HeightRequest * 0.7;
						}

						// A negative episode count blanks both the number and its shadow.
						if(data.maxEps>=0)
						{
							chapter.Text = data.maxEps.ToString();
							chapterStroke.Text = data.maxEps.ToString();
						}
						else
						{
							chapter.Text = string.Empty;
							chapterStroke.Text = string.Empty;
						}

						// Without update text the info strip's background turns fully transparent.
						if(data.updateString != null && data.updateString != string.Empty)
						{
							updateTime.Text = data.updateString;
							infoStack.BackgroundColor = Color.FromRgba(255,255,255,220);
						}
						else
						{
							updateTime.Text = string.Empty;
							infoStack.BackgroundColor = Color.FromRgba(255,255,255,0);
						}

						// An empty title leaves the earlier text in place; _title is what
						// LoadImage writes back.
						if (data.titleEx != null && data.titleEx != string.Empty)
						{
							title.Text = data.titleEx;
							_title = data.titleEx;
						}

						// Places the info strip at 80% of the new cell height.
						AbsoluteLayout.SetLayoutBounds(infoStack, new Rectangle(0,HeightRequest * 0.8
							, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize));

						IsVisible = true;

						// A reused cell drops the poster of its earlier album first.
						RemoveImage();
						DelayLoadImage();
					} else
						IsVisible = false;

				} catch (Exception ex)
				{
					System.Console.WriteLine("[ERROR]" + ex.Message);
					WebIO.shared.sendError( "error=CellLoad_" + ex.Message);
				}
			};

		}

		string code = string.Empty;
		string _title = string.Empty;
		public MediumLabel title;
		public Image image;
		string poster = string.Empty;
		int column;
		/// <summary>
		/// async void with a 500 ms delay; callers cannot await it or see its exceptions.
		/// </summary>
		public async void DelayLoadImage()
		{
			await Task.Delay(500);
			LoadImage();
		}
		/// <summary>
		/// Sets a source only when a poster URL exists and none is set, so repeated calls start one
		/// download; the cached copy is valid for one day.
		/// </summary>
		public void LoadImage()
		{
			if (!Utility.isNull(poster))
			{
				if(image.Source == null)
				{
					title.Text = _title;
					// The title colour differs by one shade while a poster is loaded, and
					// RemoveImage sets it back.
					title.TextColor = Color.FromHex("00526c");
					image.Source = new UriImageSource
					{
						Uri = new Uri(poster)
						, CachingEnabled = true
						, CacheValidity = new TimeSpan (1, 0, 0, 0)	//the cached image will be expired when it is older than the cache validity
					};

				}
			}
		}

		public void RemoveImage()
		{
			if(image.Source != null)
			{
				image.Source = null;
				title.TextColor = Color.FromHex("00526b");
			}
		}



	}

	/// <summary>
	/// A page with a Readme button that shows a hint and a play image that starts the player with a
	/// fixed video.
	/// </summary>
	public class VisitorRoot:ContentPage
	{
		static Action act;
		public VisitorRoot()
		{

			var readmeButton = new Button
			{
				BackgroundColor = Color.Green
				, Text = "Readme"
				, Command = new Command((Action)delegate{
					DisplayAlert("Readme","Press Play Icon below to Play Demo!","OK");
				})
			};
			var demoPic = new Image
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand
				, VerticalOptions = LayoutOptions.CenterAndExpand
				, Source = ImageSource.FromFile("button_blue_play.png")
				, GestureRecognizers = 
					{
						new TapGestureRecognizer
						{
							// Title, source and video are put into the App fields before
							// StartPlayer is called on the platform LocalIO service.
							Command = new Command((Action)delegate{
								App.playerTitle = "Player Demo";
								App.playerSource = "Cache";
								var v = new Video();
								var tf = new VideoFile{seq = 0, furl = "http://www.desktopclass.com/wp-content/uploads/videos/3d-max/3ds-max-iray-2.0-2013.mp4"};
								v.files.Add(tf);
								App.playerVideo = v;
								DependencyService.Get<LocalIO>().StartPlayer();
									
							})
						}
					}
			};
			Content = new VStack
			{
				Children = {
					readmeButton
					,demoPic
				}
			};
		}
	}

	/// <summary>
	/// A pair of strings under the keys tw and en, both empty by default.
	/// </summary>
	public class LanguageClass
	{
		public string tw = string.Empty;
		public string en = string.Empty;
	}

	public class Language
	{
	}
}

/*
 * Builds a catalog page with a header bar (sort label, hidden genre picker, refresh/clear button,
 * search button) above a list of titles, and fills that list through Showed. Showed fetches the
 * shared App.albums list from WebIO.shared only when it is null, then copies, filters and sorts it
 * by the requested index and packs the result into ListRow rows of Config.Columns titles. The page
 * shares state with App: the cached App.albums, App.albumsName for name searches, App.account's
 * default sort, and App.root for busy state and navigation. The refresh handler nulls App.albums
 * and empties _index, so the next Showed fetches again. Search runs a name search through Showed
 * and reports the hit count.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;
using Android;
using CommonLib;
using ProjectKR;

namespace VelroRo
{      
	public class CatalogPage : VStack,ViewInterface
	{
		/// <summary>
		/// _index and _args hold the index and args of the last list Showed built; Showed does
		/// nothing when a call repeats both, so the refresh handler empties _index to force a
		/// rebuild.
		/// </summary>
		private string _index = string.Empty;
		private string _args = string.Empty;
		Image searchBtn;
		/// <summary>
		/// -1 means no name-search count is available; Showed resets it on every call and sets it
		/// only in the "name" branch, and Search reports it only when it is 0 or more.
		/// </summary>
		int searchCnt = -1;
		public SmallLabel rankLabel;
		public Image refreshBtn;
		/// <summary>
		/// 1 while the list is a genre or search result; the refresh button then shows the clear
		/// icon, and tapping it restores the "default" sort.
		/// </summary>
		public int isSearch = 0;
		public ListView mainList;
		private string catalog = string.Empty;
		private string searchKey = string.Empty;
		/// <summary>
		/// Maps the action-sheet labels to Showed index values; "type" opens the genre picker
		/// instead of sorting.
		/// </summary>
		Dictionary<string,string> listPickerData = new Dictionary<string,string>(){
			{"ÚLTIMA ACTUALIZACIÓN","updateTime"},
			{"MÁS VISTO",          "playCnt"},
			{"GÉNEROS",            "type"},
		};
		/// <summary>
		/// The selected genre is passed as args to Showed("type", ...), which keeps only titles
		/// whose tags contain that text.
		/// </summary>
		string[] genres = {"Accion","Artes Marciales","Autos","Aventura","Colegial","Comedia","Cosas de la vida","Dementia","Demonios","Deportes","Drama","Ecchi","Fantasia","Harem","Historico","Josei","Juegos","Magia","Mecha","Militar","Misterio","Musica","Ninos","Parodia","Policial","Psicologico","Romance","Samurai","Sci-Fi","Seinen","Shoujo","Shoujo Ai","Shounen","Shounen Ai","Sobrenatural","Space","Super Poderes","Terror","Thriller","Vampiros","Yaoi","Yuri"};
		public CatalogPage(string _catalog)
		{
			catalog = _catalog;
			this.HorizontalOptions = LayoutOptions.FillAndExpand;
			this.VerticalOptions = LayoutOptions.FillAndExpand;
			Image rankIcon = new Image (){HorizontalOptions=LayoutOptions.Start,VerticalOptions=LayoutOptions.CenterAndExpand,HeightRequest=Config.TopNavHeight*0.8,Source=ImageSource.FromFile ("rank.png")};
			rankLabel = new SmallLabel (){Text=string.Empty,TextColor=Color.White,LineBreakMode=LineBreakMode.TailTruncation,Font=Font.SystemFontOfSize(Config.TopNavHeight*0.3)};
			HStack sortStack = new HStack ()
			{ 
				VerticalOptions = Xamarin.Forms.LayoutOptions.CenterAndExpand,
				HorizontalOptions=LayoutOptions.StartAndExpand,
				Spacing=3,
				Children= { rankIcon , rankLabel }
			};
			refreshBtn = new Image (){HorizontalOptions=LayoutOptions.End,VerticalOptions=LayoutOptions.CenterAndExpand,HeightRequest=Config.TopNavHeight*0.8,Source=ImageSource.FromFile ("refresh.png")};
			var refreshTap = new TapGestureRecognizer{
				Command = new Command(async()=>{
					await refreshBtn.FadeTo(0.8,100);
					if(isSearch==1){
						App.account.dramasDefaultSort = "default";
						App.account.dramasDefaultSortArg = string.Empty;
						isSearch = 0;
						refreshBtn.Source=null;
						refreshBtn.Source=ImageSource.FromFile("refresh.png");
					}
					searchKey = string.Empty;
					_index=string.Empty;
					// With App.albums null, the next Showed call fetches the list from the server
					// again instead of reusing the cache.
					App.albums=null;
					App.root.NavTo("dramas",false);
					await refreshBtn.FadeTo(1,100);
				})
			};
			refreshBtn.GestureRecognizers.Add(refreshTap);

			searchBtn = new Image (){HorizontalOptions=LayoutOptions.End,VerticalOptions=LayoutOptions.CenterAndExpand,HeightRequest=Config.TopNavHeight*0.8,Source=ImageSource.FromFile ("search.png")};
			var searchTap = new TapGestureRecognizer{
				Command = new Command(async()=>{
					await searchBtn.FadeTo(0.8,100);
					App.root.NavTo("search",false);
					await searchBtn.FadeTo(1,100);
				})
			};
			searchBtn.GestureRecognizers.Add(searchTap);
			// Zero width and height keep the picker out of sight; it opens only through Focus from
			// the sort sheet.
			var picker = new Picker {Title = "GÉNEROS", WidthRequest=0,HeightRequest=0};
			foreach(string s in genres){
				picker.Items.Add (s);
			}
			picker.SelectedIndexChanged +=async(object sender, EventArgs args) => {
				if(picker.SelectedIndex!=-1){
					// A selection made while App.root.isTapped is set is dropped, and the index is
					// not cleared.
					if(App.root.isTapped)return;
					App.root.SetBusy(true,false);
					await Showed("type",genres[picker.SelectedIndex]);
					App.root.SetBusy(false,false);
					isSearch = 1;
					refreshBtn.Source=null;
					refreshBtn.Source=ImageSource.FromFile("clear.png");
					// Cleared, so picking the same genre again raises the change once more.
					picker.SelectedIndex = -1;
				}
				picker.Unfocus();
			};

			#region 头部
			HStack titleStack = new HStack () {
				Padding = new Thickness (0, Config.TopNavPadding, 0, 0),
				Spacing = 2,
				HorizontalOptions=LayoutOptions.FillAndExpand,
				HeightRequest=Config.TopNavHeight,
				BackgroundColor=Color.FromHex("00A5FF"),
				Children = {
					new SpaceLabel (10,0),
					sortStack,
					picker,
					refreshBtn,
					new SpaceLabel(5,0),
					searchBtn,
					new SpaceLabel (10,0)
				}
			};

			// The action sheet needs a string array, so the dictionary keys are copied in
			// enumeration order.
			string[] listPicker =new string[listPickerData.Count];
			int i = 0;
			foreach (string key in listPickerData.Keys){
				listPicker [i] = key;
				i++;
			}
			sortStack.GestureRecognizers.Add (new TapGestureRecognizer {
				Command=new Command(async()=>{
					string option = await App.root.DisplayActionSheet("Ordenar por","No",null,listPicker);
					// A null result or the "No" cancel text means nothing was chosen.
					if(null!=option && option!="No"){
						string s = listPickerData[option];
						if(s=="type"){
							picker.Focus();
						}else{
							if(App.root.isTapped)return;
							searchKey=string.Empty;
							App.root.SetBusy(true,false);
							await Showed(s,null);
							App.root.SetBusy(false,false);
						}
					}
				})
			});

			Children.Add (titleStack);
			#endregion
			#region 本体
			Children.Add (new Label(){HeightRequest=2,Text=string.Empty});
			var myItemTemplate= new DataTemplate(typeof(ListPageTemplate));
			myItemTemplate.CreateContent();
			mainList=new ListView();
			mainList.HorizontalOptions=LayoutOptions.FillAndExpand;
			mainList.VerticalOptions=LayoutOptions.FillAndExpand;
			mainList.HasUnevenRows = true;
			mainList.ItemTemplate=myItemTemplate;
			mainList.BackgroundColor=Color.Transparent;
			// Clearing the selection on each tap keeps rows from staying highlighted; taps are not
			// otherwise handled here.
			mainList.ItemTapped +=(sender, e) =>  {          
				mainList.SelectedItem = null;
			};
			Children.Add (mainList);
			#endregion
		}		
		/// <summary>
		/// An empty key lists every title by update time; any other key runs a name search. On
		/// success the refresh button changes to the clear icon.
		/// </summary>
		public async Task Search(string key)
		{
			isSearch = 1;
			try{
				if(App.root.isTapped)return;
				if (key == string.Empty) {
					await Showed ("updateTime");
				} else {
					await Showed ("name", key);
				}

				searchKey = key;
				// searchCnt is 0 or more only after a name search that returned a list, so an
				// empty key shows no message.
				if(searchCnt>=0)App.root.NavTo ("message@Encontró: " + searchCnt, true);

				refreshBtn.Source=null;
				refreshBtn.Source=ImageSource.FromFile("clear.png");
			}catch(Exception e){
				Console.WriteLine ("[Search]"+e.Message);
			}
		}
		/// <summary>
		/// Changes IsVisible only when the requested state differs from the current one.
		/// </summary>
		public void _Show(bool show)
		{
			if (show) {
				if (false == IsVisible) {
					IsVisible = true;
				}
			} else {
				if (true == IsVisible) {
					IsVisible = false;
				}
			}
		}

		/// <summary>
		/// Builds the list for index and args. The shared list is fetched only when App.albums is
		/// null, while the "name" branch always fetches its own result. Repeating the previous
		/// index and args, such as Showed("type","Drama") twice, returns without any work.
		/// </summary>
		public async Task Showed(string index = "default",string args = null){
			searchCnt = -1;
			if (_index == string.Empty || _index != index || args != _args) {
				App.root.SetBusy (true, false);
				_index=index;
				_args=args;
				// Genre and area views are filters, so they are not stored as the account's
				// default sort.
				if (index != "type" && index != "area") {
					App.account.dramasDefaultSort = index;
					App.account.dramasDefaultSortArg = args;
				}
				try{
					if(null==App.albums){
						App.albums = await WebIO.shared.getList (index,args);
						// On a failed fetch the alert is shown, and the next block clears the busy
						// state and returns.
						if(null==App.albums)App.root.DisplayAlert("Información","Error de conexión\nTal vez el mantenimiento del servidor\nInténtelo más tarde","OK");
					}
				}catch(Exception e){
					Console.WriteLine ("[ERROR]"+e.Message);
					WebIO.shared.sendError ("error=LoadList_"+e.Message);
				}
				try{
					if (null == App.albums){
						App.root.SetBusy (false, false);
						return;
					}
					List<Drama> tempAlbums = App.albums;
					// Each branch sorts a copy, so App.albums keeps its fetched order. The negated
					// CompareTo puts the largest first, so clickTotalCnt values 50, 200 and 10
					// come out as 200, 50, 10.
					if (index == "playCnt" || index == "default") {
						var sorted = new List<Drama>();
						rankLabel.Text="MÁS VISTO";
						for (int i = 0; i < App.albums.Count; i++) {
							sorted.Add (App.albums [i]);
						}
						try{
							sorted.Sort (
								delegate(Drama x, Drama y) {
									return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
								}
							);
						}catch(Exception e){
							Console.WriteLine("[SORTERROR]"+e.Message);
						}
						tempAlbums = sorted;
					} else if (index == "updateTime") {
						var sorted = new List<Drama>();
						rankLabel.Text="ÚLTIMA ACTUALIZACIÓN";
						for (int i = 0; i < App.albums.Count; i++) {
							sorted.Add (App.albums [i]);
						}
						try{
							sorted.Sort (
								delegate(Drama x, Drama y) {
									return -x.updateTime.CompareTo(y.updateTime);
								}
							);
						}catch(Exception e){
							Console.WriteLine("[SORTERROR]"+e.Message);
						}
						tempAlbums = sorted;
					} else if (index == "type") {
						var sorted = new List<Drama>();
						// Only titles whose tags contain args are kept; the matches are then
						// ranked by clickTotalCnt, highest first.
						rankLabel.Text="Ordenar por <"+args+">";						
						for (int i = 0; i < App.albums.Count; i++) {
							if(App.albums[i].tags.IndexOf(args)>=0){
								sorted.Add (App.albums [i]);
							}
						}
						try{
							sorted.Sort (
								delegate(Drama x, Drama y) {
									return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
								}
							);
						}catch(Exception e){
							Console.WriteLine("[SORTERROR]"+e.Message);
						}
						tempAlbums = sorted;
					}else if(index=="area"){
						var sorted = new List<Drama>();
						rankLabel.Text="MÁS VISTO";
						for (int i = 0; i < App.albums.Count; i++) {
							sorted.Add (App.albums [i]);
						}
						try{
							sorted.Sort (
								delegate(Drama x, Drama y) {
									return -x.updateTime.CompareTo(y.updateTime);
								}
							);
						}catch(Exception e){
							Console.WriteLine("[SORTERROR]"+e.Message);
						}
						tempAlbums = sorted;
					}else if(index=="name"){
						var searchTitle = new List<Drama>();
						App.root.SetBusy(true,false);
						App.albumsName = null;
						App.albumsName = await WebIO.shared.getList ("name",args);
						if(null!=App.albumsName){
							tempAlbums = App.albumsName;
							searchCnt = tempAlbums.Count;
							tempAlbums.Sort (
								delegate(Drama x, Drama y) {
									return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
								}
							);
						}else{
							App.root.NavTo("message@Get data failed.Please try again later.",true);
						}
						App.root.SetBusy(false,false);
						if(searchCnt<1){
							WebIO.shared.sendError("error=No_Result_Keyword_"+args);
						}
					}else{
						var sorted = new List<Drama>();
						for (int i = 0; i < App.albums.Count; i++) {
							sorted.Add (App.albums [i]);
						}
						try{
							sorted.Sort (
								delegate(Drama x, Drama y) {
									return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
								}
							);
						}catch(Exception e){
							Console.WriteLine("[SORTERROR]"+e.Message);
						}
						tempAlbums=sorted;
					}
					List<ListRow> rows = new List<ListRow> ();
					int j = 0;
					// Packs titles into rows of Config.Columns. With 3 columns and 7 titles this
					// gives rows of 3, 3 and 1. j still advances past the end, so the last row is
					// shorter instead of padded. listRow.i ends up as the index of the row's last
					// slot.
					while (j < tempAlbums.Count) {
						ListRow listRow = new ListRow ();
						for (int i = 0; i < Config.Columns; i++) {
							listRow.i = j;
							if (j < tempAlbums.Count) {
								listRow.albums.Add (tempAlbums [j]);
							}
							j++;
						}

						rows.Add (listRow);
					}
					mainList.ItemsSource=null;
					mainList.ItemsSource=rows;
				}catch(Exception e){
					Console.WriteLine ("[ERROR]"+e.Message);
					WebIO.shared.sendError ("error=LoadList2_"+e.Message);
				}
				// The normal path clears the busy state here; the early return for a missing list
				// clears it itself.
				App.root.SetBusy (false, false);
			}
		}
	}
}

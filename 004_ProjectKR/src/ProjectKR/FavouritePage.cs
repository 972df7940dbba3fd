/*
 * Builds the favourites screen: a pink header with an icon, a title and a clear image, then a gap
 * and a list of rows made from App.account.favourite. Showed builds the rows on its first call,
 * and after that only when App.account.IsLikeUpdated is true. It resets that flag on each rebuild.
 * The clear tap empties the favourites, sets the flag and calls Showed, so the list updates at
 * once. _Show changes IsVisible only when the requested state differs.
 */
using System;
using System.Linq;
using System.Collections.ObjectModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

using Newtonsoft.Json;
using Xamarin.Forms.PlatformConfiguration;

namespace ProjectKR
{
    /// <summary>
    /// Favourites screen: a pink header with a clear button above a list where each row holds up to
    /// Config.Columns bookmarked albums.
    /// </summary>
    public class FavouritePage : CommonLib.VStack, CommonLib.ViewInterface
    {
        public ListView mainList;
        /// <summary>
        /// False until the first Showed call, which forces that first build even when IsLikeUpdated
        /// is false.
        /// </summary>
        bool isInit = false;
        public FavouritePage ()
        {
            Image icon = new Image { 
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * 0.8,
                Source = ImageSource.FromFile ("favouriteIcon.png"),
            };	
            CommonLib.SmallLabel title = new CommonLib.SmallLabel {
                Text = "My Favourite",
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                Font = Font.SystemFontOfSize (Config.TopNavHeight*0.3),
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };	
            Image clearFavourite = new Image { 
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * 0.8,
                Source = ImageSource.FromFile ("clear.png"),
            };
            clearFavourite.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(async()=>{
                    // DisplayAlert returns true when "Yes" is chosen, and false for "No".
                    var isDelete = await App.root.DisplayAlert("Info","Delete all favourite bookmark?","Yes","No");
                    if(isDelete){
                        App.account.favourite.Clear();
                        // Without this flag, Showed would skip the rebuild, since isInit is
                        // already true. Showed resets the flag before Save(true) is called.
                        App.account.IsLikeUpdated = true;
                        Showed();
                        App.account.Save(true);
                    }
                })
            });
            var topNav = new CommonLib.HStack { 
                Padding = new Thickness(0, Config.TopNavPadding, 0, 0),
                Spacing = 2,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = Config.TopNavHeight,
                BackgroundColor = Color.FromHex ("FC75A2"),
                Children = {
                    new CommonLib.SpaceLabel(10), 
                    icon,
                    title,
                    clearFavourite,
                    new CommonLib.SpaceLabel(10)
                }
            };

            var cell = new DataTemplate (typeof(ListPageTemplate));
            cell.CreateContent ();

            mainList = new ListView { 
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
                ItemTemplate = cell,
                BackgroundColor = Color.Transparent,
            };
            mainList.ItemTapped += (object sender, ItemTappedEventArgs e) => {
                // Clears the selection after every tap, so no row stays highlighted.
                mainList.SelectedItem = null;
            };
                
            Children.Add (topNav);
            // A blank label two units high acts as a gap between the header and the list.
            Children.Add (new Label { HeightRequest = 2, Text = string.Empty });

            Children.Add (mainList);
        }
        public void _Show (bool show)
        {
            // Each branch assigns only when the value would change, so repeated calls with the
            // same argument do nothing.
            if (show && !IsVisible) {
                IsVisible = true;
            } else if (!show && IsVisible) {
                IsVisible = false;
            }
        }
        public void Showed ()
        {
            if (!isInit || App.account.IsLikeUpdated == true) {
                isInit = true;
                // The flag is reset before the rows are built, so any later true value means a
                // newer change.
                App.account.IsLikeUpdated = false;
                var lstRow = new ObservableCollection<ListRow> ();

                // SetBusy(true) and SetBusy(false) wrap the whole rebuild, and both run even when
                // favourite is null.
                App.root.SetBusy (true);

                // When favourite is null, ItemsSource keeps its previous value. isInit is still
                // true, so a retry needs IsLikeUpdated.
                if (App.account.favourite != null) {
                    var items = App.account.favourite;
                    // Chunks favourites into rows: 7 items with Columns 3 give rows starting at 0,
                    // 3 and 6, and the last row holds one album.
                    for (int i = 0; i < items.Count; i += Config.Columns) {
                        var row = new ListRow ();
                        for (int j = 0; j < Config.Columns; j++) {
                            // Ends as i + Columns - 1 even when that passes the last item, e.g. 8
                            // for the last of those rows.
                            row.i = i + j;
                            if (i + j < items.Count)
                                row.albums.Add (items [i + j]);
                        }
                        lstRow.Add (row);
                    }
                    // Each rebuild gives the list a new collection instead of changing the old
                    // one.
                    mainList.ItemsSource = lstRow;
                }

                App.root.SetBusy (false);
            }
        }
    }
}

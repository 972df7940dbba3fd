/*
 * Shows the account's favourites as a scrolling list under a blue top bar, packing them into rows
 * of Config.Columns items each. Showed rebuilds the list only on its first call or when
 * App.account.IsLikeUpdated is set, and it clears that flag, so other code asks for a refresh by
 * setting it. The clear icon asks for confirmation, empties the favourites, sets the flag,
 * rebuilds through Showed and then saves the account.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CommonLib;
using ProjectKR;

namespace VelroRo
{
    public class FavouritePage : VStack, ViewInterface
    {
        /// <summary>
        /// Public so other code can reach the list; Showed replaces its ItemsSource with a new
        /// collection on each rebuild.
        /// </summary>
        public ListView mainList;

        #region Initialization 

        public FavouritePage()
        {

            Image icon = new Image
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * .8,
                Source = ImageSource.FromFile("favouriteIcon.png")
            };

            var title = new SmallLabel
            {
                Text = "Mi lista de favoritos",
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                Font = Font.SystemFontOfSize(Config.TopNavHeight * .3),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            Image clear = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * .8,
                Source = ImageSource.FromFile("clear.png")
            };

            var gesture = new TapGestureRecognizer();
            // Async because the confirmation dialog must be awaited before anything is removed.
            gesture.Command = new Command(async () => {

                bool answer = await App.root.DisplayAlert("Información", "Eliminar todos?", "Sí", "No");
                if (answer)

                {
                    // Empties the favourites list in place, so Showed below reads zero items and
                    // builds an empty collection.
                    App.account.favourite.Clear();

                    // Setting the flag first makes Showed rebuild; without it Showed returns early
                    // and the old rows stay on screen.
                    App.account.IsLikeUpdated = true;
                    Showed();


                    // Persists the emptied list only after the view has been refreshed.
                    App.account.Save (true);



                }

                
            });
            clear.GestureRecognizers.Add(gesture);





            HStack topBar = new HStack
            {
                Padding = new Thickness(0, Config.TopNavPadding, 0, 0),
                Spacing = 2,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = Config.TopNavHeight,
                BackgroundColor = Color.FromHex("00A5FF"),
                Children =
                {
                        new SpaceLabel(10),
                        icon,
                        title,
                        clear,
                        new SpaceLabel(10),
                }
            };


            var template = new DataTemplate(typeof(ListPageTemplate));
            template.CreateContent();

            mainList = new ListView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,


                HasUnevenRows = true,
                ItemTemplate = template,
                BackgroundColor = Color.Transparent

            };

            mainList.ItemTapped += (object sender, ItemTappedEventArgs e) =>
            {
                // Clearing the selection after each tap keeps a tapped row from staying
                // highlighted.
                mainList.SelectedItem = null;
            };

            // Children stack top to bottom: bar, a 2-unit spacer label, then the list.
            Children.Add(topBar);
            Children.Add(new Label { HeightRequest = 2, Text = string.Empty });


            Children.Add(mainList);
        }


        #endregion


        #region Callbacks

        public void _Show(bool show)
        {
            // IsVisible is changed only when it differs from the requested state.
            if (show && !IsVisible)
            {
                IsVisible = true;

            }
            else if (!show && IsVisible)
            {
                IsVisible = false;
            }
        }

        /// <summary>
        /// False until the first Showed call, which forces an initial build even when IsLikeUpdated
        /// is false.
        /// </summary>
        bool isInit;

        public void Showed()
        {

            if (!isInit || App.account.IsLikeUpdated)
            {
                isInit = true;
                App.account.IsLikeUpdated = false;
                // A fresh collection is built each time and swapped in whole, not edited row by
                // row.
                ObservableCollection<ListRow> AlbumSource = new ObservableCollection<ListRow>();
                App.root.SetBusy(true);

                // When favourite is null the previous ItemsSource is left in place.
                if (App.account.favourite != null)
                {

                    var data = App.account.favourite;
                    int i = 0;
                    // Config.Columns must be at least 1, because i only advances inside the inner
                    // loop.
                    while (i < data.Count)
                    {

                        var row = new ListRow();
                        // Each row takes up to Config.Columns favourites. With 5 favourites and 3
                        // columns, row one gets items 0-2 and row two gets items 3-4 with one
                        // empty slot.
                        for (int j = 0; j < Config.Columns; j++)
                        {
                            // After the inner loop row.i holds the index of the row's last slot,
                            // e.g. 2 for the first row with three columns.
                            row.i = i;
                            if (i < data.Count)
                            {
                              
                                row.albums.Add(data[i]);
                            }
                            i++;
                          
                        }
                        AlbumSource.Add(row);
                    }
                    mainList.ItemsSource = AlbumSource;

                }

                

                App.root.SetBusy(false);
            }
        }


        #endregion


    }
}

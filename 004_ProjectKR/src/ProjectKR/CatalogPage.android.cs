/*
 * Builds one catalogue screen, for the "dramas" catalog or any other, as a vertical stack. The
 * stack holds a pink header with the current sort label, a zero-sized genre picker, refresh and
 * search icons, and a list of album rows. Taps on the sort label, a genre choice and Search all
 * lead into Showed. Showed loads the full list into the shared App.albums once, then filters it by
 * catalog or tag, sorts it and packs it into rows for mainList. Showed skips a request identical
 * to the last, so the refresh tap clears _index and App.albums before navigating, which forces a
 * fresh load.
 */
using System;
using System.Collections.Generic;

using Xamarin.Forms;
using CommonLib;
using System.Threading.Tasks;
using System.Linq;

namespace ProjectKR
{
    public class CatalogPage : VStack, ViewInterface
    {
        /// <summary>
        /// Shows the name of the sort or filter Showed last applied, and opens the sort sheet when
        /// its stack is tapped.
        /// </summary>
        public SmallLabel rankLabel;

        public Image refreshBtn;
        private Image searchBtn;

        /// <summary>
        /// 1 while the refresh icon shows clear.png after a genre pick or a search; a refresh tap
        /// then resets the account's default sort and sets this back to 0.
        /// </summary>
        public int isSearch = 0;
        /// <summary>
        /// The index and args of the last request Showed accepted; an empty _index means nothing is
        /// remembered, so the next call always runs.
        /// </summary>
        private string _index = string.Empty;
        private string _args = string.Empty;

        /// <summary>
        /// Result count of the last name search; -1 when the last Showed was not a successful name
        /// search, so Search shows no count.
        /// </summary>
        private int searchCnt = -1;

        public ListView mainList;

        /// <summary>
        /// "dramas" keeps items without a "Variety" tag; any other value keeps only items with one.
        /// </summary>
        private string catalog = string.Empty;

        private string searchKey = string.Empty;

        /// <summary>
        /// Maps each sort sheet button text to the index string passed to Showed; "type" opens the
        /// genre picker instead of sorting directly.
        /// </summary>
        private Dictionary<string, string> listPickerData = new Dictionary<string, string>()
        {
            {"By Newest", "updateTime"},
            {"By Popular", "playCnt"},
            {"By Genre", "type"},
            {"By Completed", "endHot"}
        };

        /// <summary>
        /// Picker item order follows this array, so genres[SelectedIndex] returns the chosen text.
        /// </summary>
        string[] genres = new string[]{
            "Action",
            "Comedy",
            "Romance",
            "Shounen",
            "School",
            "Fantasy",
            "Sci-Fi",
            "Comedy",
            "Supernatural",
            "Drama",
            "Slice of Life",
            "Ecchi",
            "Adventure",
            "Adventure",
            "Mecha",
            "Magic",
            "Seinen",
            "Harem",
            "Shoujo",
            "Super Power",
            "Drama",
            "Mystery"
    };

        /// <summary>
        /// Lays out the header and list and wires up every tap handler; no data is loaded here, so
        /// a caller must call Showed or Search for the list to fill.
        /// </summary>
        public CatalogPage(string _catalog)
        {
            catalog = _catalog;

            HorizontalOptions = LayoutOptions.FillAndExpand;
            VerticalOptions = LayoutOptions.FillAndExpand;

            Image rankImage = new Image
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * 0.8,
                Source = ImageSource.FromFile("rank.png")
            };

            rankLabel = new SmallLabel()
            {
                Text = string.Empty,
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                Font = Font.SystemFontOfSize(Config.TopNavHeight * 0.3)
            };

            HStack rankStack = new HStack
            {
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Spacing = 3,
                Children =
                {
                    rankImage, rankLabel
                }
            };

            refreshBtn = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * 0.8,
                Source = ImageSource.FromFile("refresh.png")
            };
            TapGestureRecognizer refreshTap = new TapGestureRecognizer
            {
                Command = new Command(async () => {
                    // Fades refreshBtn to give tap feedback.
                    await refreshBtn.FadeTo(0.8, 100);
                    // In search or genre mode, refresh acts as clear: the stored default sort for
                    // the page last shown goes back to "default" and the icon returns to
                    // refresh.png.
                    if (isSearch == 1)
                    {
                        if (App.account.lastPage == "dramas")
                        {
                            App.account.dramasDefaultSort = "default";
                            App.account.dramasDefaultSortArg = string.Empty;
                        }
                        else
                        {
                            App.account.showsDefaultSort = "default";
                            App.account.showsDefaultSortArg = string.Empty;
                        }
                        isSearch = 0;
                        refreshBtn.Source = null;
                        refreshBtn.Source = ImageSource.FromFile("refresh.png");
                    }
                    // Clearing _index stops Showed from skipping a repeat of the last request, and
                    // nulling App.albums makes it download the catalogue again.
                    searchKey = string.Empty;
                    _index = string.Empty;
                    App.albums = null;
                    // Navigating back to the same page name is what reloads the list; this handler
                    // never calls Showed itself.
                    if (App.account.lastPage == "dramas") App.root.NavTo("dramas", false);
                    else App.root.NavTo("shows", false);
                    await refreshBtn.FadeTo(1, 100);
                })
            };
            refreshBtn.GestureRecognizers.Add(refreshTap);

            searchBtn = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * 0.8,
                Source = ImageSource.FromFile("search.png")
            };
            TapGestureRecognizer searchTap = new TapGestureRecognizer
            {
                Command = new Command(async () => {
                    await searchBtn.FadeTo(0.8, 100);
                    App.root.NavTo("search", false);
                    await searchBtn.FadeTo(1, 100);
                })
            };
            searchBtn.GestureRecognizers.Add(searchTap);

            // Zero width and height keep the picker out of sight; it is opened only through
            // picker.Focus() from the sort sheet's "By Genre" entry.
            Picker picker = new Picker()
            {
                Title = "Genre",
                WidthRequest = 0,
                HeightRequest = 0
            };
            // The genre list contains duplicate names; SelectedIndex maps straight back into genres,
            // so any order works.
            foreach (string str in genres)
            {
                picker.Items.Add(str);
            }
            picker.SelectedIndexChanged += async (object sender, EventArgs args) =>
            {
                Picker srPicker = (Picker)sender;

                // Setting SelectedIndex back to -1 below raises this event again; that second pass
                // skips the load and only unfocuses.
                if(srPicker.SelectedIndex != -1)
                {
                    // Another tap is in progress, so this pick is ignored.
                    if (App.root.isTapped) return;
                    App.root.SetBusy(true);

                    // For example, choosing the picker's fourth item loads Showed("type",
                    // "Shounen").
                    await Showed("type", genres[srPicker.SelectedIndex]);

                    App.root.SetBusy(false);

                    isSearch = 1;
                    refreshBtn.Source = null;
                    refreshBtn.Source = ImageSource.FromFile("clear.png");
                    // Cleared, so picking the same genre again raises the change once more.
                    srPicker.SelectedIndex = -1;
                }
                (sender as Picker).Unfocus();
            };

            // Copies the dictionary keys into an array because DisplayActionSheet takes its
            // buttons as a string array.
            string[] listPicker = new string[listPickerData.Keys.Count];
            int n = 0;
            foreach (string k in listPickerData.Keys)
            {
                listPicker[n] = k;
                ++n;
            }

            HStack pickStack = new HStack
            {
                Padding = new Thickness(0, Config.TopNavPadding, 0, 0),
                Spacing = 2,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = Config.TopNavHeight,
                BackgroundColor = Color.FromHex("FC75A2"),
                Children =
                {
                    new SpaceLabel(10, 0),
                    rankStack,
                    picker,
                    refreshBtn,
                    new SpaceLabel(5, 0),
                    searchBtn,
                    new SpaceLabel(10, 0)
                }
            };
            TapGestureRecognizer rankTap = new TapGestureRecognizer
            {
                Command = new Command(async () => {
                    if (App.root.isTapped) return;
                    // "No" is the cancel button; the result is null or "No" when nothing is
                    // chosen.
                    string action = await App.root.DisplayActionSheet("Sort By", "No", null, listPicker);
                    if (action != null)
                    {
                        if (action != "No")
                        {
                            // The action is always one of the sheet's buttons, which are exactly
                            // the dictionary keys, so this lookup finds an entry.
                            string index = listPickerData[action];
                            if(index == "type")
                            {
                                // Genre sorting waits for a picker choice; the picker's
                                // SelectedIndexChanged handler makes the Showed call.
                                picker.Focus();
                            } else
                            {
                                if (App.root.isTapped) return;
                                // A plain sort ends any keyword search, so the stored key is
                                // dropped before the list is rebuilt.
                                searchKey = string.Empty;
                                App.root.SetBusy(true);

                                await Showed(index);

                                App.root.SetBusy(false);
                            }                                        
                        }
                    }
                })
            };
            rankStack.GestureRecognizers.Add(rankTap);

            Children.Add(pickStack);
            Children.Add(new Label { 
                HeightRequest = 2,
                Text = String.Empty
            });

            // Each list item is a ListRow of up to Config.Columns albums, laid out by
            // ListPageTemplate.
            DataTemplate boxTemplate = new DataTemplate(typeof(ListPageTemplate));
            boxTemplate.CreateContent();

            mainList = new ListView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HasUnevenRows = true,
                ItemTemplate = boxTemplate,
                BackgroundColor = Color.Transparent
            };
            // Clearing the selection right away means a tapped row does not stay highlighted.
            mainList.ItemTapped += (object sender, ItemTappedEventArgs e) =>
            {
                mainList.SelectedItem = null;
            };

            Children.Add(mainList);
        }

        /// <summary>
        /// Runs a keyword search through Showed and then shows its result count. An empty key
        /// instead shows the newest-first catalogue list.
        /// </summary>
        public async Task Search(string key)
        {
            // The flag is set before the busy check, so it stays 1 even when the search is
            // skipped.
            isSearch = 1;

            if (App.root.isTapped) return;

            Console.WriteLine("[DEBUG]SearchKey:" + key);

            try
            {
                if (key == string.Empty)
                {
                    
                    await Showed("updateTime");
                    
                } else
                {
                    // The "name" branch of Showed asks the server for matches instead of filtering
                    // the cached list.
                    await Showed("name", key);
                }

                searchKey = key;
                // Only a successful name search sets searchCnt; for example, 4 matches navigates
                // to "message@Found: 4". An empty key leaves it at -1 and shows no message.
                if (searchCnt >= 0)
                {
                    App.root.NavTo("message@Found: " + searchCnt.ToString(), true);
                }
                
                // The icon becomes clear.png, so the next refresh tap resets the sort instead of
                // only reloading.
                refreshBtn.Source = null;
                refreshBtn.Source = ImageSource.FromFile("clear.png");
               
            } catch (Exception ex)
            {
                Console.WriteLine("[Search]" + ex.Message);
            }
        }

        /// <summary>
        /// Writes IsVisible only when the requested state differs from the current one.
        /// </summary>
        public void _Show(bool show)
        {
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
        /// Rebuilds mainList for a sort or filter. "default" and "playCnt" sort the catalog's items
        /// by click count, and "updateTime" and "area" sort them by update time. "type" and
        /// "endHot" filter all items by tag, "name" runs a server search, and any other index keeps
        /// items tagged both with the catalog kind and with args.
        /// </summary>
        public async Task Showed(string index = "default", string args = "")
        {
            // Reset before the early return, so a repeated identical request leaves no count from
            // an earlier search.
            searchCnt = -1;

            // Skips the rebuild when the index and args match the last accepted call, for example
            // two taps in a row on "By Popular".
            if (_index != string.Empty && _index == index && args == _args) {
                return;
            }

            // Paired with SetBusy(false) at the end of the method; the early return above comes
            // before it, so it never leaves busy set.
            App.root.SetBusy(true);

            // Stored before loading, so a failed fetch has to clear _index again for a retry to
            // run.
            _index = index;
            _args = args;

            // Genre and area choices are not stored as the account's default sort. Only newest,
            // popular, name and default are kept per catalog, chosen by this page's catalog.
            if(index != "type" && index != "area") { 
                if (catalog == "dramas")
                {
                    App.account.dramasDefaultSort = index;
                    App.account.dramasDefaultSortArg = args;
                }
                else
                {
                    App.account.showsDefaultSort = index;
                    App.account.showsDefaultSortArg = args;
                }
            }

            try
            {
                if (App.albums == null)
                {
                    // The whole catalogue is fetched whatever index is asked for, since every
                    // sort below filters this same list.
                    App.albums = await WebIO.shared.getList("default");
                    if (App.albums == null)
                    {
                        // Cleared, so asking for the same sort again retries the fetch.
                        _index = string.Empty;
                        App.root.DisplayAlert("Info", "Get data failed\nMaybe server maintenancing\nOr connection error\nTry to restart App", "OK");
                    }
                }
            } catch(Exception e2)
            {
                Console.WriteLine("[ERROR]" + e2.Message);
                // The message is sent to the server with a prefix naming the loading step.
                WebIO.shared.sendError("error=LoadList_"+e2.Message);
            }

            try
            {
                if (App.albums != null)
                {
                    // Starts as the whole cached list; every branch below replaces it with a
                    // filtered or fetched list.
                    List<Drama> albums = App.albums;

                    // "default" is treated exactly like "By Popular", so the default view lists
                    // items by click count.
                    if (index == "playCnt" || index == "default")
                    {
                        List<Drama> albumsSorted = new List<Drama> { };

                        rankLabel.Text = "By Popular";

                        for (int i = 0; i < App.albums.Count; ++i)
                        {
                            if (catalog == "dramas")
                            {
                                if (App.albums[i].tags.IndexOf("Variety") < 0)
                                {
                                    albumsSorted.Add(App.albums[i]);
                                }
                            } else
                            {
                                if (App.albums[i].tags.IndexOf("Variety") >= 0)
                                {
                                    albumsSorted.Add(App.albums[i]);
                                }
                            }
                        }

                        try
                        {
                            albumsSorted.Sort((x, y) =>
                            {
                                // The negated comparison sorts in descending order, so the item
                                // with the most clicks comes first.
                                return -x.clickTotalCnt.CompareTo(y.clickTotalCnt); // from high to low
                });
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("[SORTERROR]" + e.Message);
                        }

                        albums = albumsSorted;
                    }
                    else if (index == "updateTime")
                    {
                        List<Drama> albumsSorted = new List<Drama> { };

                        rankLabel.Text = "By Newest";

                        for (int i = 0; i < App.albums.Count; ++i)
                        {
                            if (catalog == "dramas")
                            {
                                if (App.albums[i].tags.IndexOf("Variety") < 0)
                                {
                                    albumsSorted.Add(App.albums[i]);
                                }
                            }
                            else
                            {
                                if (App.albums[i].tags.IndexOf("Variety") >= 0)
                                {
                                    albumsSorted.Add(App.albums[i]);
                                }
                            }
                        }
                        try
                        {
                            albumsSorted.Sort((x, y) =>
                            {
                                // Descending by updateTime, so the largest value comes first.
                                return -x.updateTime.CompareTo(y.updateTime);
                            });
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("[SORTERROR]" + e.Message);
                        }

                        albums = albumsSorted;
                    }
                    else if (index == "type" || index == "endHot")
                    {
                        List<Drama> albumsSorted = new List<Drama> { };

                        // The genre filter ignores the catalog and searches every cached item for
                        // the chosen tag, so drama and variety items both appear. "By Completed"
                        // does the same for any tag containing "omplete" ("Complete", "complete").
                        string tag = index == "type" ? args : "omplete";
                        // For a genre the label embeds the choice, for example "Sort by <Drama>".
                        rankLabel.Text = index == "type" ? "Sort by <" + args + ">" : "By Completed";

                        for (int i = 0; i < App.albums.Count; ++i)
                        {
                            if (App.albums[i].tags.IndexOf(tag) >= 0)
                            {
                                albumsSorted.Add(App.albums[i]);
                            }
                        }
                        try
                        {
                            albumsSorted.Sort((x, y) =>
                            {
                                // Matches for a genre or completed tag are ranked by click count,
                                // highest first.
                                return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
                            });
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("[SORTERROR]" + e.Message);
                        }

                        albums = albumsSorted;
                    }
                    else if (index == "area")
                    {
                        List<Drama> albumsSorted = new List<Drama> { };

                        // The area index reuses the newest-first label and ordering and does not
                        // use args to filter.
                        rankLabel.Text = "By Newest";

                        for (int i = 0; i < App.albums.Count; ++i)
                        {
                            if (catalog == "dramas")
                            {
                                if (App.albums[i].tags.IndexOf("Variety") < 0)
                                {
                                    albumsSorted.Add(App.albums[i]);
                                }
                            }
                            else
                            {
                                if (App.albums[i].tags.IndexOf("Variety") >= 0)
                                {
                                    albumsSorted.Add(App.albums[i]);
                                }
                            }
                        }
                        try
                        {
                            albumsSorted.Sort((x, y) =>
                            {
                                return -x.updateTime.CompareTo(y.updateTime);
                            });
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("[SORTERROR]" + e.Message);
                        }

                        albums = albumsSorted;
                    } else if (index == "name")
                    {
                        List<Drama> albumsSorted = new List<Drama> { };

                        // Marks the screen busy while the server search runs, on top of the busy
                        // state set at the start of Showed.
                        App.root.SetBusy(true);

                        // Nulled first, so a failed fetch leaves no earlier search result in
                        // App.albumsName.
                        App.albumsName = null;

                        // Fetched only while App.albums is not null, since this whole block sits
                        // behind that check.
                        App.albumsName = await WebIO.shared.getList("name", args);
                        if(App.albumsName != null)
                        {
                            albums = App.albumsName;

                            // The count is taken before sorting and includes every item the server
                            // returned, across both catalogs.
                            searchCnt = albums.Count;

                            albums.Sort((x, y) =>
                            {
                                return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
                            });
                        }
                        else
                        {
                            // The failure message goes through the same message route Search uses
                            // for counts; searchCnt stays -1.
                            App.root.NavTo("message@Get data failed.Please try again later.", true);
                        }
                        App.root.SetBusy(false);
                        // Zero matches and a failed fetch (-1) both report the keyword to the
                        // server.
                        if (searchCnt < 1)
                        {
                            ProjectKR.WebIO.shared.sendError("error=No_Result_Keyword_" + args);
                        }

                    } else
                    {
                        List<Drama> albumsSorted = new List<Drama> { };

                        for (int i = 0; i < App.albums.Count; ++i)
                        {
                            if (catalog == "dramas")
                            {
                                // The label is written on every pass of the loop, so it stays
                                // unchanged when the cache is empty.
                                rankLabel.Text = args + "Drama";
                                // Both tags must be present: for the "dramas" catalog an item
                                // needs "Drama" as well as the args value.
                                if (App.albums[i].tags.IndexOf("Drama") >= 0 && App.albums[i].tags.IndexOf(args) >= 0) {
                                   albumsSorted.Add(App.albums[i]);
                                }
                            }
                            else
                            {
                                rankLabel.Text = args;
                                if (App.albums[i].tags.IndexOf("Variety") >= 0 && App.albums[i].tags.IndexOf(args) >= 0)
                                {
                                    albumsSorted.Add(App.albums[i]);
                                }
                            }
                        }
                        try
                        {
                            albumsSorted.Sort((x, y) =>
                            {
                                return -x.clickTotalCnt.CompareTo(y.clickTotalCnt);
                            });
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine("[SORTERROR]" + e.Message);
                        }

                        albums = albumsSorted;
                    }

                    // Packs the flat list into grid rows of Config.Columns items. row.i holds the
                    // flat index reached by the last column slot, even an empty one. With 7 albums
                    // and 3 columns this gives rows of 3, 3 and 1; the last row's i is 8.
                    var dataRows = new List<ListRow>();
                    for (int i = 0; i < albums.Count; )
                    {
                        var row = new ListRow();
                        for (int j = 0; j < Config.Columns; ++j)
                        {
                            row.i = i;
                            if (i < albums.Count)
                            {
                                row.albums.Add(albums[i]);
                            }
                            ++i;
                        }
                        dataRows.Add(row);
                    }

                    // Nulling the source first and then assigning the new row list replaces every
                    // row, even when the row count is unchanged.
                    mainList.ItemsSource = null;
                    mainList.ItemsSource = dataRows;

                }
            } catch (Exception e)
            {
                // Errors from filtering or from the name search end here, and the list keeps the
                // rows it had before this call.
                Console.WriteLine("[ERROR]" + e.Message);
                WebIO.shared.sendError("error=LoadList2_"+e.Message);
            }

            // Ends the busy state started at the top of Showed, after both try blocks, so it runs
            // even when loading failed.
            App.root.SetBusy(false);
        }
    }
}

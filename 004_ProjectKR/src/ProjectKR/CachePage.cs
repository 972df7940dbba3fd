/*
 * Builds the download page: a pink top bar with a clear-all button over a scrolling list of one
 * cell per entry in App.account.caches, followed by a yellow notice that shows the cache
 * directory. The list is rebuilt in Showed only when App.account.IsCacheUpdated is set, and the
 * flag is cleared as the rebuild starts. A two-second timer refreshes the cells in place. The
 * clear button cancels every download, deletes the cached files, empties the list, raises the flag
 * and calls Showed, so the page redraws itself.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using CommonLib;
using System.IO;

using System.Runtime.CompilerServices;

namespace ProjectKR
{
    public class CachePage : AbsoluteLayout, ViewInterface
    {
        VStack offlineVideoStack;
        public SmallLabel title;
        HStack stack;
        public CachePage()
        {
            this.WidthRequest = App.PageWidth;
            this.HeightRequest = App.PageHeight;
            Image cacheImg = new Image
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * 0.8,
                Source = ImageSource.FromFile("cacheIcon.png"),
            };
            title = new SmallLabel
            {
                Text = "Download",
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                Font = Font.SystemFontOfSize(Config.TopNavHeight * 0.3),
                HorizontalOptions = LayoutOptions.StartAndExpand,
            };
            Image clearBtn = new Image
            {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * 0.8,
                Source = ImageSource.FromFile("clear.png"),
            };
            // The handler acts only if the user confirms the alert.
            var clearTap = new TapGestureRecognizer
            {
                Command = new Command(async () =>
                {
                    bool answer = await App.root.DisplayAlert("Info", "Delete all cached files?", "Yes","No");
                    if (answer)
                    {
                        // Each download is cancelled before the directory is emptied, so no
                        // transfer is still running when its target file is deleted.
                        for (int c = 0; c < App.account.caches.Count; c++)
                            App.account.caches[c].Cancel();
                        string dir = DependencyService.Get<LocalIO>().GetDir(1, string.Empty);
                        string[] files = Directory.GetFiles(dir);
                        foreach (string file in files)
                        {
                            // Any file whose full path contains "account" is kept, so the account
                            // data written by Save below survives the clear.
                            if(file.IndexOf("account") <0)
                            File.Delete(file);
                        }
                        App.account.caches.Clear();
                        // Setting the flag before calling Showed is what makes Showed rebuild the
                        // list, which now shows the "Empty." label.
                        App.account.IsCacheUpdated = true;
                        App.root.cachePage.Showed();
                        App.account.Save(true, false);
                    }
                })
            };
            clearBtn.GestureRecognizers.Add(clearTap);
            stack = new HStack
            {
                Padding = new Thickness(0, Config.TopNavPadding, 0, 0),
                Spacing = 2,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = App.PageWidth,
                HeightRequest = Config.TopNavHeight,
                BackgroundColor = Color.FromHex("FC75A2"),
                Children = {
                    new SpaceLabel(10,0),
                    cacheImg,
                    title,
                    clearBtn,
                    new SpaceLabel(10,0),
                },
            };

            offlineVideoStack = new VStack
                   {
                       HorizontalOptions = LayoutOptions.FillAndExpand,
                       VerticalOptions = LayoutOptions.FillAndExpand,
                       Spacing = 3,
                       Padding = new Thickness(5, 5, 5, 5),
                   };
            var cachePageScrollView = new ScrollView
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                HeightRequest = App.PageHeight - Config.TopNavHeight,
                WidthRequest = App.PageWidth,
                Content = offlineVideoStack,
            };

            // The scroll view starts just below the top bar, at TopNavPadding + TopNavHeight, and
            // is sized to the page height minus the bar.
            this.Children.Add(
                        cachePageScrollView,
                        new Point(0, Config.TopNavPadding+Config.TopNavHeight)
                        );
            // The bar is added after the scroll view, so it is drawn over it.
            this.Children.Add(
                        stack,
                        new Point(0, 0)
                        );
            // The timer callback returns true, so the timer runs again every two seconds for as
            // long as the app runs.
            Device.StartTimer(TimeSpan.FromSeconds(2), TimerCallback);
        }

         /// <summary>
         /// Calls Update on each download cell, but only while nothing is playing, the page is
         /// visible and at least one cache exists. Other children, such as the notice VStack, are
         /// skipped by the type check.
         /// </summary>
         bool TimerCallback()
        {
            if (App.isPlaying == false && this.IsVisible == true && App.account.caches.Count >0)
                for (int i = 0; i < offlineVideoStack.Children.Count; i++)
                {
                    if (offlineVideoStack.Children[i] is ListCell_OfflineVideoList)
                    {
                        ListCell_OfflineVideoList cell = (ListCell_OfflineVideoList)offlineVideoStack.Children[i];
                        cell.Update();
                    }
                }
            return true;
        }
        /// <summary>
        /// Visibility set here also gates TimerCallback, so a hidden page does no cell updates.
        /// </summary>
        public void _Show(bool show)
        {
            if (show)
            {
                IsVisible = true;
            }
            else
            {
                IsVisible = false;
                
            }
        }

        /// <summary>
        /// Rebuilds the list from App.account.caches when the update flag is set. For example, with
        /// three caches it adds three cells and then the notice; with none it adds a single
        /// full-page "Empty." label.
        /// </summary>
        public async Task Showed()
        {
            if (App.account.IsCacheUpdated)
            {
                App.account.IsCacheUpdated = false;
                offlineVideoStack.Children.Clear();
                if (App.account.caches.Count > 0)
                {
                    for (int i = 0; i < App.account.caches.Count; i++)
                    {
                        ListCell_OfflineVideoList cell = new ListCell_OfflineVideoList();
                        // Each cell binds to its cache entry, so Update can read that entry's
                        // progress.
                        cell.BindingContext = App.account.caches[i];
                        offlineVideoStack.Children.Add(cell);
                    }

                    string dir = DependencyService.Get<LocalIO>().GetDir(1, string.Empty); 
                    offlineVideoStack.Children.Add(new VStack
                    {
                        VerticalOptions=LayoutOptions.EndAndExpand,
                        Padding=new Thickness(10),
                        BackgroundColor=Color.FromHex("ffcc00"),
                        Children =
                    {
                        new SmallLabel
                        {
                            HorizontalOptions = LayoutOptions.CenterAndExpand,
                            Text = "When downloading please keep this app running"+
                                "\nDownloads will be stop when you are exit this app"+
                                "\nWhen it download slow" +
                                "\ntry to recache/another source/wait"+
                                "\nCache Dir:"+dir,
				            XAlign = TextAlignment.Center,
				            YAlign = TextAlignment.Center
                        }
                    }
                    });
                }
                else
                {
                    offlineVideoStack.Children.Add(new SmallLabel
                    {
                        WidthRequest = App.PageWidth,
                        HeightRequest = App.PageHeight,
                        HorizontalOptions = LayoutOptions.CenterAndExpand,
                        VerticalOptions = LayoutOptions.CenterAndExpand,
                        XAlign = TextAlignment.Center,
                        YAlign = TextAlignment.Center,
                        Text = "Empty."
                    });
                }
            }
        }
        static Action ia;
        bool isInitAd;
    }
}

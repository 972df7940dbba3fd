/*
 * Shows the cached downloads held in App.account.caches under a blue top bar, with a button that
 * removes them all. The constructor builds the bar and a scrolling VStack, then starts a
 * two-second timer whose callback refreshes each download cell while the page is visible and no
 * video plays. Showed rebuilds the list only when App.account.IsCacheUpdated is set. It adds one
 * ListCell_OfflineVideoList per cache plus a notice naming the download folder, or an empty-state
 * label when there are no caches. The clear action cancels every cache, deletes files from that
 * folder, empties the list, raises the flag and calls Showed so the list is rebuilt.
 */
namespace VelroRo {
    using CommonLib;
    using ProjectKR;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Threading.Tasks;
    using Xamarin.Forms;

    public class CachePage:AbsoluteLayout, ViewInterface {
        /// <summary>
        /// Holds the cells built by Showed, is scanned by TimerCallback, and is the content of the
        /// ScrollView.
        /// </summary>
        VStack offlineVideoStack;
        public SmallLabel title;
        VStack stack;
        bool isInitAd;
        public CachePage() {
            this.WidthRequest = App.PageWidth;
            this.HeightRequest = App.PageHeight;
 
            Image cacheImg = new Image {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * 0.8,
                Source = ImageSource.FromFile("cacheIcon.png"),
            };
            title = new SmallLabel {
                Text = "Descargar",
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                Font = Font.SystemFontOfSize(Config.TopNavHeight * 0.3),
                HorizontalOptions = LayoutOptions.StartAndExpand
            };

            Image clearBtn = new Image {
                HorizontalOptions = LayoutOptions.End,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                HeightRequest = Config.TopNavHeight * 0.8,
                Source = ImageSource.FromFile("clear.png"),
            };
            TapGestureRecognizer clearTap = new TapGestureRecognizer {
                Command = new Command(async () => {
                    // Nothing is cancelled or deleted unless the user answers Sí, since
                    // DisplayAlert yields true only for the accept button.
                    if(await App.root.DisplayAlert("Información", "Eliminar todos los archivos?", "Sí", "No")){
                        // Every Cache still in the list gets its Cancel call before any file is
                        // deleted and before the list is emptied.
                        for (int i = 0;i < App.account.caches.Count;i++) {
                            Cache cache = App.account.caches[i];
                            cache.Cancel();
                        }
                        // GetDir with 1 and an empty name is the same folder that Showed prints as
                        // the download location.
                        string path=DependencyService.Get<LocalIO>().GetDir(1, string.Empty);
                        string[] files=Directory.GetFiles(path);
                        foreach(var file in files){
                            // The test is a case-sensitive search of the full path, so any file
                            // whose path contains "account" is kept and every other file in the
                            // folder is deleted. Subfolders are left alone because GetFiles lists
                            // files only.
                            if(file.IndexOf("account")<0)
                            {
                                File.Delete(file);
                            }
                        }
                        App.account.caches.Clear();
                        // The flag must be set before Showed runs, or Showed returns early and the
                        // old cells stay on screen; with the list now empty it shows the Vacío
                        // label.
                        App.account.IsCacheUpdated = true;
                        App.root.cachePage.Showed();
                        App.account.Save(true);
                    }
                })

            };
            clearBtn.GestureRecognizers.Add(clearTap);

            HStack topNav = new HStack {
                Padding = new Thickness(0, Config.TopNavPadding, 0, 0),
                Spacing = 2,
                VerticalOptions = LayoutOptions.Start,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = App.PageWidth,
                HeightRequest = Config.TopNavHeight,
                BackgroundColor = Color.FromHex("00A5FF"),
                Children = {
                    new SpaceLabel(10),
                    cacheImg,
                    title,
                    clearBtn,
                    new SpaceLabel (10),
                }
            };


            this.offlineVideoStack = new VStack {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                Spacing = 3,
                Padding=new Thickness(5),
            };
            ScrollView sv = new ScrollView {
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    VerticalOptions = LayoutOptions.FillAndExpand,
                    HeightRequest = App.PageHeight - Config.TopNavHeight,
                    WidthRequest = App.PageWidth,
                    Content = offlineVideoStack
            };


            // The scroll view starts just below the bar, at TopNavPadding + TopNavHeight, and the
            // bar is added last so it is drawn above it.
            this.Children.Add(sv, new Point(0, Config.TopNavPadding + Config.TopNavHeight));
            this.Children.Add (topNav,new Point(0,0));
            // The timer is started once per page instance and keeps running, since TimerCallback
            // always returns true.
            Device.StartTimer (TimeSpan.FromSeconds (2), TimerCallback);
        }
        private bool TimerCallback(){
            // Refreshing is skipped while a video plays or the page is hidden, but the timer keeps
            // firing, so updates resume later.
            if (!App.isPlaying && this.IsVisible) {
                if (App.account.caches.Count > 0) {
                    for (int i = 0; i < this.offlineVideoStack.Children.Count; i++) {
                        // The type test passes over the yellow notice and the empty label, which
                        // are also children of the stack.
                        if (this.offlineVideoStack.Children [i] is ListCell_OfflineVideoList) {
                            ListCell_OfflineVideoList listCell = (ListCell_OfflineVideoList)this.offlineVideoStack.Children [i];
                            listCell.Update ();
                        }
                    }
                }
            }
            return true;
        }
        public void _Show(bool show) {
            if (show) {
                this.IsVisible = true;
            } else {
                this.IsVisible = false;
            }
        }
        public async Task Showed() {
            // Without the flag the existing cells are kept, so repeated calls do not rebuild the
            // list. The flag is cleared before rebuilding, so later calls return early until
            // something sets it again.
            if (!App.account.IsCacheUpdated) {
                return;
            }
            App.account.IsCacheUpdated = false;
            this.offlineVideoStack.Children.Clear();
            if (App.account.caches.Count > 0) {
                for (int i = 0;i < App.account.caches.Count;i++) {
                    // Each cell is bound to its Cache, so the cells appear in the same order as
                    // App.account.caches.
                    ListCell_OfflineVideoList cell = new ListCell_OfflineVideoList();
                    cell.BindingContext = App.account.caches[i];
                    this.offlineVideoStack.Children.Add (cell);
                }
                string downdir = DependencyService.Get<LocalIO> ().GetDir (1, string.Empty);
                // The notice follows the cells and is added only when there is at least one cache.
                this.offlineVideoStack.Children.Add(new VStack{
                    VerticalOptions=LayoutOptions.EndAndExpand,
                    Padding=new Thickness(10),
                    BackgroundColor=Color.FromHex("ffcc00"),
                    Children={
                        new SmallLabel{
                            HorizontalOptions=LayoutOptions.CenterAndExpand,
                            Text="Al descargar por favor mantenga esta app en funcionamiento\nLas descargas pararán si sale de esta app\nSi la descarga es lenta\nintente descargarlo otra vez/otra fuente/espere\nDescarga:"+downdir,
                            XAlign=TextAlignment.Center,
                            YAlign=TextAlignment.Center,
                        }
                    }
                });
            } else {
                this.offlineVideoStack.Children.Add(new SmallLabel {
                    WidthRequest = App.PageWidth,
                    HeightRequest =App.PageHeight,
                    HorizontalOptions = LayoutOptions.CenterAndExpand,
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                    XAlign=TextAlignment.Center,
                    YAlign=TextAlignment.Center,
                    Text = "Vacío.",
                });
            }
        }
    }
}

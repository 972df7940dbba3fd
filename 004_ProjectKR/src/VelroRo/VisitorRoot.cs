/*
 * Lets the user pick a local video file and play it. The green button lists every file in the
 * Media folder under external storage as buttons below the fixed controls. Tapping one passes its
 * path to Play, which wraps it in a one-file Video and starts the native player. Two seconds after
 * construction, DelayLoad sizes the ad banner and shows it when the config has banner groups,
 * while OnSizeAllocated keeps the shared App page size in step with this page.
 */
namespace VelroRo {
    using System;
    using System.IO;
    using System.Threading.Tasks;
    using Xamarin.Forms;
    using CommonLib;
    using ProjectKR;

    public class VisitorRoot:ContentPage {
        DetailPageAdBannerView banner;
        LargeLabel text;
        VStack stack;
        double pageW;
        public VisitorRoot() {
            text = new LargeLabel {
                TextColor = Color.Green,
                BackgroundColor = Color.White,
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Start,
                Text = "\nalmacenar sus archivos en /SDCARD/Media\nformato de vídeo MP4 y AVI apoyo"};

            Button playButton = new Button {
                HeightRequest = 80,
                BorderRadius = 0,
                BackgroundColor = Color.Green,
                Text = "Buscar video",
                Command = new Command(() => {
                    string dir;
                    // A missing folder and an empty one both lead to the same message, which shows
                    // this path ending in a slash.
                    dir=Android.OS.Environment.ExternalStorageDirectory.AbsolutePath+"/Media/";
                    if(Directory.Exists(dir)){
                        // GetFiles lists files only and does not filter by extension, so every
                        // file in the folder gets a button.
                        var files=Directory.GetFiles(dir);
                        if(files.Length>0){
                            // Each tap replaces the buttons of the last search, which follow the
                            // seven fixed children of the stack.
                            while(this.stack.Children.Count>7)
                                this.stack.Children.RemoveAt(7);
                            foreach(var f in files){
                                Button button = new Button {
                                    HorizontalOptions = LayoutOptions.StartAndExpand,
                                    WidthRequest = App.PageWidth,
                                    BorderRadius = 0,
                                    BackgroundColor = Color.Black,
                                    TextColor = Color.White,
                                    Text = ">> " + f,
                                    Command = new Command(() => {
                                        // The foreach variable is new on each pass, so each button
                                        // plays its own path, which serves as both title and
                                        // source.
                                        Play(f,f);
                                    })
                                };
                                this.stack.Children.Add(button);
                            }
                        }
                        else{
                            text.Text = "carpeta：" + dir + " no puede encontrar ningún video";
                        }
                    }
                    else{
                            text.Text = "carpeta：" + dir + " no puede encontrar ningún video";

                    }


                })
            };
            banner = new DetailPageAdBannerView();
            this.stack = new VStack {
                BackgroundColor=Color.White,
                Children ={
                    banner,
                    new HLine(2,Color.White),
                    this.text,
                    new Label{HeightRequest=20},
                    new Label{HeightRequest=20},
                    playButton,
                    new Label {HeightRequest=10}
                }
            };
            Content = this.stack;
            DelayLoad();
        }
        public void Play(string name,string file) {
            App.playerTitle = name;
            App.playerSource = "Cache";
            Video video = new Video();
            VideoFile vf = new VideoFile();
            // StartPlayer takes no arguments, so the title, source tag and this one-entry Video
            // with seq 0 must be stored in App before it is called.
            vf.seq = 0;
            vf.furl =file;
            video.files.Add(vf);
            App.playerVideo = video;
            DependencyService.Get<LocalIO>().StartPlayer();
        }
        public async void DelayLoad() {
            await Task.Delay(2000);
            banner.VerticalOptions = Xamarin.Forms.LayoutOptions.Start;
            banner.WidthRequest = App.PageWidth;
            text.WidthRequest = App.PageWidth;
            banner.HeightRequest = 52;
            // Widths use App.PageWidth as it stands after the delay. When config is missing or has
            // no banner groups, the banner keeps its default visibility and is not reloaded.
            if (App.config != null && App.config.adBannerGroup.Count > 0 && banner != null) {
                banner.IsVisible = true;
                banner.Reload();
            }
        }
        protected override void OnSizeAllocated(double width, double height) {
            base.OnSizeAllocated(width, height);
            App.Width = width;
            App.Height = height;
            // PageHeight leaves out the tab bar, e.g. a page 640 high with a tab bar 50 high gives
            // 590; CachePage reads PageWidth and PageHeight when it is constructed.
            App.PageHeight = App.Height - Config.TabNavHeight;
            App.PageWidth = App.Width;
        }
    }
}

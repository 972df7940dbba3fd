/*
 * Builds and drives a show-detail screen: a top bar with back and like controls, a scrolling body
 * with a poster that plays the newest episode, an action row (episode ranges, comment, share), an
 * optional ad banner, a ten-slot grid of episode frames and a list of comments. Everything reads
 * the shared App state (App.detailAlbum, App.account, App.DetailCodeNow), so that state must be
 * set before _Show(true) runs. _Show refreshes the like state, chapter label, episode picker and
 * comments. SourcePick lets the user choose a source, fetches the video, records playback keys and
 * plays or downloads it, then Update moves the episode grid along. UpdateVideoStack fills the grid
 * from a chosen last episode downwards.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;

using CommonLib;

namespace ProjectKR
{
    /// <summary>
    /// The page is itself an AbsoluteLayout holding two children, the scroll view and the top bar,
    /// so it can be shown or hidden as one view through IsVisible in _Show.
    /// </summary>
    public class DetailPage : AbsoluteLayout, CommonLib.ViewInterface
    {
        Image shareImg;
        Image reportBtn;
        Image likeBtn;
        MediumLabel moreBtn;
        
        /// <summary>
        /// Holds the preview image, the dark strip with the chapter and watched labels, and the
        /// play icon. Tapping anywhere on it plays the newest episode.
        /// </summary>
        RelativeLayout playStack;
        SmallLabel playRecordLabel;
        /// <summary>
        /// Static, so the value is shared by every DetailPage. Update sets it to the one-based
        /// number of the last watched episode, or 0 when this show has no record.
        /// </summary>
        public static int playRecordChapter = 0;
        /// <summary>
        /// Static value that SourcePick sets to the one-based episode just started with Play Now.
        /// Update reads it to decide whether to move the episode grid forward. _Show clears it
        /// through Reset each time the page opens.
        /// </summary>
        public static int playLastRecordChapter = 0;
        SmallLabel chapterLabel;
        Image previewImg;
        Picker chapterPicker;

        public SmallLabel title;
        public Xamarin.Forms.Image playImg;

        public DetailPageAdBannerView banner;

        /// <summary>
        /// Number of entries in App.detailAlbum.eps, set in _Show. The play tap passes it to
        /// SourcePick, whose one-based argument then points at the last episode.
        /// </summary>
        int epCount = 0;
        /// <summary>
        /// Mirrors whether the current album is in the favourites. _Show syncs it from
        /// App.account.Like_Get, and the like tap flips it.
        /// </summary>
        bool isLiked = false;
        /// <summary>
        /// Code of the show whose comments were last requested. UpdateCommentStack uses it to skip
        /// a rebuild for the same show and to notice that the user moved to another show during its
        /// delay.
        /// </summary>
        string lastCode = String.Empty;

        public RelativeLayout commentStack;
        /// <summary>
        /// Per-page guard inside SourcePick. It stays true while a source is being fetched, so a
        /// second match in the same flow returns early, and it is cleared again on every path that
        /// ends the fetch.
        /// </summary>
        bool isClicked = false;

        AbsoluteLayout videosStack;
        /// <summary>
        /// Number of ChapterFrame slots placed in videosStack: two rows of five. UpdateVideoStack
        /// reads videosStack.Children by index up to this count, so the constructor must add
        /// exactly this many frames, and nothing else, to that layout.
        /// </summary>
        int VideoFrameCnt = 10;
        /// <summary>
        /// Last episode number the grid currently ends on, with -1 meaning the grid has not been
        /// filled yet. Update compares it with playLastRecordChapter to choose the next window.
        /// </summary>
        int LastEpShow = -1;

        /// <summary>
        /// Builds the whole view tree once. The content that depends on data is filled in later by
        /// _Show, SetPoster, Update, UpdateCommentStack and UpdateVideoStack.
        /// </summary>
        public DetailPage()
        {
            playRecordLabel = new SmallLabel();
            
            chapterPicker = new Picker();

            this.WidthRequest = App.PageWidth;
            this.HeightRequest = App.PageHeight;
            this.HorizontalOptions = LayoutOptions.FillAndExpand;
            this.VerticalOptions = LayoutOptions.FillAndExpand;

            var backBtn = new Image()
            {
                HorizontalOptions = LayoutOptions.Start,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = ImageSource.FromFile("button_blue_back.png")
            };
            title = new SmallLabel()
            {
                Text = String.Empty,
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation,
                XAlign = TextAlignment.Start,
                HorizontalOptions = LayoutOptions.StartAndExpand,
                Font = Xamarin.Forms.Font.BoldSystemFontOfSize(Config.TopNavHeight * 0.4)
            };
            

            var NavLeft = new HStack()
            {
                HorizontalOptions = LayoutOptions.StartAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                WidthRequest = App.PageWidth * 0.7,
                HeightRequest = Config.TopNavHeight * 0.8,
                Children = { backBtn, title }
            };

            // The fade out and back gives press feedback around the navigation to
            // App.account.lastPage. The tap is attached to the whole left group, so tapping the
            // title also goes back.
            var backTap = new TapGestureRecognizer()
            {
                Command = new Xamarin.Forms.Command(async () =>
                {
                    await backBtn.FadeTo(0.8, 100);
                    App.root.NavTo(App.account.lastPage, false);
                    await backBtn.FadeTo(1.0, 100);
                })
            };
            NavLeft.GestureRecognizers.Add(backTap);


            likeBtn = new Image()
            {
                HeightRequest = 30.0,
                HorizontalOptions = LayoutOptions.EndAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand,
                Source = ImageSource.FromFile("sub.png")
            };

            // Flips the local like state first, then swaps the icon and adds or removes the album
            // in the account favourites. After an add, an explanation is shown while the
            // favourites hold at most three items, which covers the first few uses.
            var likeTap = new TapGestureRecognizer()
            {
                Command = new Xamarin.Forms.Command(async () =>
                {
                    isLiked = !isLiked;
                    if (isLiked)
                    {
                        likeBtn.Source = ImageSource.FromFile("add.png");
                        App.account.Like_Add(App.detailAlbum);
                        if (App.account.favourite.Count <= 3)
                        {
                            App.root.DisplayAlert("Info", "Add " + App.detailAlbum.titleEx + " to favourite list(on Setting Menu)\nAnd also,\nyou can share this to friends\nby using \"Share this\"", "OK");
                        }
                    }
                    else
                    {
                        likeBtn.Source = ImageSource.FromFile("sub.png");
                        App.account.Like_Remove(App.detailAlbum);
                    }
                })
            };

            likeBtn.GestureRecognizers.Add(likeTap);

            var NavBar = new HStack()
            {
                Spacing = 3.0,
                Padding = new Xamarin.Forms.Thickness(0.0, Config.TopNavPadding, 0.0, 0.0),
                HorizontalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = App.PageWidth,
                HeightRequest = Config.TopNavHeight,
                BackgroundColor = Color.FromHex("FC75A2"),
                Children = {
					NavLeft,
					likeBtn,
					new SpaceLabel(10,0)
				}
            };

            var MainStack = new VStack()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand
            };


            playStack = new RelativeLayout()
            {
                VerticalOptions = LayoutOptions.Start,
                WidthRequest = App.PageWidth,
                HeightRequest = App.PageWidth * 0.65
            };

            // Plays the latest episode. Because epCount equals eps.Count, SourcePick turns it into
            // the last zero-based index.
            var playTap = new TapGestureRecognizer()
            {
                Command = new Xamarin.Forms.Command(async () =>
                {
                    // App.root.isClicked is shared across the app. SourcePick is async void and
                    // returns to this lambda at its first await, so this flag only covers the
                    // synchronous start. The isTapped check inside SourcePick guards the time its
                    // dialogs are open.
                    if (App.root.isClicked)
                    {
                        return;
                    }
                    App.root.isClicked = true;
                    SourcePick(epCount);
                    App.root.isClicked = false;
                })
            };
            playStack.GestureRecognizers.Add(playTap);

            previewImg = new Image()
            {
                Aspect = Aspect.Fill,
                WidthRequest = App.PageWidth,
                HeightRequest = 200.0
            };

            chapterLabel = new SmallLabel()
            {
                LineBreakMode = LineBreakMode.TailTruncation,
                WidthRequest = App.PageWidth * 0.5,
                TextColor = Color.White,
                Text = "Play Lastest Episode",
                HeightRequest = 25.0,
                YAlign = TextAlignment.Center
            };
            playRecordLabel.XAlign = TextAlignment.End;
            playRecordLabel.YAlign = TextAlignment.Center;
            playRecordLabel.WidthRequest = App.PageWidth * 0.5;
            playRecordLabel.TextColor = Color.Gray;
            playRecordLabel.HeightRequest = 25.0;
            playRecordLabel.IsVisible = false;

            playImg = new Image()
            {
                WidthRequest = 64.0,
                HeightRequest = 64.0,
                Source = ImageSource.FromFile("playIcon.png"),
                IsVisible = false
            };

            // Children are drawn in the order added, so the preview goes first and the strip,
            // labels and play icon added after it sit on top of it.
            playStack.Children.Add(previewImg, Xamarin.Forms.Constraint.Constant(0), Xamarin.Forms.Constraint.Constant(0), null, null);

            var blackBar = new BoxView();
            // FromRgba with integer parts takes 0–255 values, so an alpha of 200 gives a mostly
            // opaque dark strip behind the two labels.
            blackBar.Color = Color.FromRgba(0, 0, 0, 200);
            blackBar.HeightRequest = 25.0;
            blackBar.WidthRequest = App.PageWidth;

            playStack.Children.Add(blackBar, Xamarin.Forms.Constraint.Constant(0), Xamarin.Forms.Constraint.Constant(0), null, null);
            playStack.Children.Add(chapterLabel, Xamarin.Forms.Constraint.Constant(10), Xamarin.Forms.Constraint.Constant(0), null, null);
            playStack.Children.Add(playRecordLabel, Xamarin.Forms.Constraint.Constant(App.PageWidth * 0.5), Xamarin.Forms.Constraint.Constant(0), null, null);
            // Centres the 64×64 play icon on the preview by taking half its size off the preview
            // centre. For a 360-wide preview, x = 0 + 180 − 32 = 148. Because the constraints are
            // relative to previewImg, the icon moves again when SetPoster resizes the preview.
            playStack.Children.Add(playImg, Xamarin.Forms.Constraint.RelativeToView(previewImg, ((parent, sibling) => { return sibling.X + (sibling.Width / 2) - 32; })), Xamarin.Forms.Constraint.RelativeToView(previewImg, ((parent, sibling) => { return sibling.Y + (sibling.Height / 2) - 32; })), null, null);

            MainStack.Children.Add(playStack);
            MainStack.Children.Add(new HLine(1, Color.Black));
            

            // Each of the three visible action bars is one third of the page wide. The hidden
            // picker in the same row has zero width, so it takes no space.
            int columns = 3;
            moreBtn = new MediumLabel()
            {
                Text = "Other EP",
                WidthRequest = (App.PageWidth / columns),
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,

                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Font = Xamarin.Forms.Font.SystemFontOfSize(13.0),
                TextColor = Color.White
            };

            // The picker is invisible and zero-width, so this tap opens its list by focusing it.
            // It is unfocused first when it already has focus, so that Focus opens the list again.
            var otherEpTap = new TapGestureRecognizer()
            {
                Command = new Xamarin.Forms.Command(async () =>
                {
                    if (chapterPicker.IsFocused)
                    {
                        chapterPicker.Unfocus();
                    }
                    chapterPicker.Focus();
                })
            };

            var moreBar = new VStack()
            {
                WidthRequest = (App.PageWidth / columns),
                HeightRequest = (App.PageHeight) * 0.08,
                BackgroundColor = Color.FromHex("00b7ee")
            };
            moreBar.Children.Add(moreBtn);
            moreBar.GestureRecognizers.Add(otherEpTap);

            var commentBtn = new MediumLabel()
            {
                Text = "Comment",
                TextColor = Color.White,
                WidthRequest = (App.PageWidth / columns),
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,

                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,

                Font = Xamarin.Forms.Font.SystemFontOfSize(13.0)
            };
            var commentBar = new HStack()
            {
                WidthRequest = (App.PageWidth / columns),
                HeightRequest = (App.PageHeight) * 0.08,
                BackgroundColor = Color.FromHex("FC75A2")
            };

            commentBar.Children.Add(commentBtn);

            // Clears parentid so the comment box starts a new top-level comment, copies the show
            // title into its header, then navigates to it. Adding String.Empty turns a null title
            // into an empty string.
            var commentTap = new TapGestureRecognizer()
            {
                Command = new Xamarin.Forms.Command(async () =>
                    {
                        App.root.commentBox.parentid = String.Empty;
                        App.root.commentBox.header.Text = title.Text + String.Empty;
                        App.root.NavTo("comment");
                    })
            };
            commentBar.GestureRecognizers.Add(commentTap);


            var shareBtn = new MediumLabel()
            {
                Text = "Share this",
                TextColor = Color.White,
                WidthRequest = (App.PageWidth / columns),
                XAlign = TextAlignment.Center,
                YAlign = TextAlignment.Center,

                VerticalOptions = LayoutOptions.CenterAndExpand,
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                Font = Xamarin.Forms.Font.SystemFontOfSize(13.0)
            };
            var shareBar = new HStack()
            {
                WidthRequest = (App.PageWidth / columns),
                HeightRequest = (App.PageHeight) * 0.08,
                BackgroundColor = Color.FromHex("00b7ee")
            };

            shareBar.Children.Add(shareBtn);

            // Passes a share link that ends with the current show code, App.DetailCodeNow, to the
            // platform LocalIO service.
            var shareTap = new TapGestureRecognizer()
            {
                Command = new Xamarin.Forms.Command(() =>
                    {
                        DependencyService.Get<LocalIO>().ShareLink("http://share.example/share.php?device=android&code=" + App.DetailCodeNow);
                    })
            };

            shareBar.GestureRecognizers.Add(shareTap);


            var DetailBar = new HStack()
            {
                MinimumHeightRequest = 40,
				Children = {
					chapterPicker,
					moreBar,
					commentBar,
					shareBar
				}
            };
            
            MainStack.Children.Add(DetailBar);
            
            MainStack.Children.Add(new HLine(2, Color.Black));

            var adSpaceAbove = new Label()
            {
                HeightRequest = 1,
                Text = string.Empty
            };

            MainStack.Children.Add(adSpaceAbove);

            // The banner is created only when the config already holds at least one ad group at
            // construction time. Later code checks banner for null before using it.
            if (App.config != null && App.config.adBannerGroup.Count > 0)
            {
                banner = new DetailPageAdBannerView();

                banner.IsVisible = true;

                MainStack.Children.Add(banner);
            }

            var adSpaceBelow = new Label()
            {
                HeightRequest = 1,
                Text = string.Empty
            };

            MainStack.Children.Add(adSpaceBelow);


            // Fixed height of 105 fits two rows of 50-high frames with a one-unit gap, as laid out
            // below.
            videosStack = new AbsoluteLayout()
            {
                Padding = new Xamarin.Forms.Thickness(0.0, 0.0),
                WidthRequest = App.PageWidth,
                HeightRequest = 105
            };
            int row = 0;
            for (int i = 0; i < this.VideoFrameCnt; i++)
            {
                ChapterFrame tempFrame = new ChapterFrame();

                // Moves to the next row after every five frames, so indexes 0–4 are row 0 and 5–9
                // are row 1.
                if (i > 0 && (i % 5 == 0))
                {
                    row++;
                }

                // Each column is one fifth of the page wide, and row 1 starts at y = 51. For
                // example, i = 7 gives row 1, x = 2 × 0.2 × PageWidth and y = 51.
                var lastX = (i - (row * 5)) * (App.PageWidth * 0.2);
                var lastY = row * 50 + row;

                videosStack.Children.Add(tempFrame, new Point(lastX, lastY));
            }
            MainStack.Children.Add(videosStack);
            MainStack.Children.Add(new Label()
            {
                HeightRequest = 5,
                Text = string.Empty
            });


            // The picker stays in the row only so that the Other EP tap can focus it. Width 0 and
            // IsVisible false keep it from showing.
            chapterPicker.BackgroundColor = Color.Gray;
            chapterPicker.WidthRequest = 0.0;
            chapterPicker.IsVisible = false;
            chapterPicker.HorizontalOptions = LayoutOptions.EndAndExpand;

            MainStack.Children.Add(new Label()
            {
                HeightRequest = 1,
                Text = string.Empty
            });


            // Turns a chosen range such as "Ep11~20" into its upper bound and redraws the episode
            // grid so that it ends there.
            chapterPicker.SelectedIndexChanged += async (sender, e) =>
            {
                if (chapterPicker.SelectedIndex >= 0)
                {
                    var chapterName = chapterPicker.Items[chapterPicker.SelectedIndex];
                    
                    // Only range entries contain "~", and _Show builds every picker item that way.
                    // The text is stripped of "Ep" and spaces, so "Ep11~20" becomes "11~20", and
                    // the part after "~" gives 20.
                    if (chapterName != null && chapterName.IndexOf("~") >= 0)
                    {
                        chapterName = chapterName.Replace("Ep", String.Empty).Replace(" ", String.Empty);
                        string[] tempSplit = chapterName.Split('~');
                        var lastEpNum = Convert.ToInt32(tempSplit[1]);

                        UpdateVideoStack(lastEpNum);
                    }
                    // Resetting to -1 lets the user pick the same range again. It fires this
                    // handler once more, which the >= 0 check skips.
                    chapterPicker.SelectedIndex = -1;
                }
            };
            

            // Filled by UpdateCommentStack with comment frames chained one under another through
            // relative constraints.
            commentStack = new RelativeLayout()
            {
                Padding = new Xamarin.Forms.Thickness(0.0, 0.0),
                WidthRequest = App.PageWidth,
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.StartAndExpand
            };

            MainStack.Children.Add(commentStack);

            // A tall empty label at the end leaves extra scroll room below the comments.
            MainStack.Children.Add(new Label()
            {
                HeightRequest = App.PageHeight * 0.4,
                VerticalOptions = LayoutOptions.EndAndExpand,
                Text = string.Empty
            });

            // The scroll view is the height of the page minus the top bar, and it is placed
            // directly below that bar.
            var DetailPageScroll = new ScrollView()
            {
                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.FillAndExpand,
                WidthRequest = App.PageWidth,
                HeightRequest = App.PageHeight - Config.TopNavHeight,
                Content = MainStack
            };

            // It is placed below the bar's padding and height. The bar is added after it, so the
            // bar is drawn above anything that scrolls under it.
            this.Children.Add(DetailPageScroll, new Point(0, Config.TopNavPadding + Config.TopNavHeight));
            this.Children.Add(NavBar, new Point(0, 0));
            
        }

        /// <summary>
        /// Called from every _Show, so each time the page opens, Update starts from the newest
        /// episodes instead of following an earlier Play Now.
        /// </summary>
        public void Reset()
        {
            playLastRecordChapter = 0;
            
        }

        /// <summary>
        /// Does work only on a real change of visibility. A show while visible or a hide while
        /// hidden only runs Reset. Showing refreshes everything from App.detailAlbum, and hiding
        /// releases the banner.
        /// </summary>
        public void _Show(bool show)
        {
            // App.debugPoint marks how far this method has got. The banner release error report
            // below sends its current value.
            App.debugPoint = 91;
            Reset();
            App.debugPoint = 92;
            if (show && !this.IsVisible)
            {
                this.IsVisible = true;

                // Not awaited. The comment rebuild runs after its own delay while the rest of
                // _Show continues.
                UpdateCommentStack();
                App.debugPoint = 93;
                if (!playImg.IsVisible)
                {
                    playImg.IsVisible = true;
                }

                if (App.config != null && App.config.adBannerGroup.Count > 0 && banner != null)
                {
                    banner.Reload();
                }
                App.debugPoint = 94;

                if (App.account == null)
                {
                    App.debugPoint = 941;
                }
                if (App.detailAlbum == null)
                {
                    App.debugPoint = 942;
                }

                // The icon source is replaced only when the stored like state differs from
                // isLiked, so showing the same state again does not reload the image.
                if (App.account.Like_Get(App.detailAlbum))
                {
                    App.debugPoint = 943;
                    if (isLiked == false)
                    {
                        isLiked = true;
                        likeBtn.Source = null;
                        likeBtn.Source = ImageSource.FromFile("add.png");
                    }
                } else {
                    App.debugPoint = 944;

                    if (isLiked == true)
                    {
                        isLiked = false;
                        likeBtn.Source = null;
                        likeBtn.Source = ImageSource.FromFile("sub.png");
                    }
                }
                App.debugPoint = 95;
                App.debugPoint = 945;
                
                // A memo that contains ":" is shown as the chapter caption. Otherwise the default
                // caption is restored, so text from a previous show does not stay.
                if (App.detailAlbum != null && App.detailAlbum.memo != null && App.detailAlbum.memo.IndexOf(":") >= 0)
                {
                    chapterLabel.Text = App.detailAlbum.memo;
                } else {
                    chapterLabel.Text = "Play Lastest Episode";
                }
                App.debugPoint = 96;


                epCount = App.detailAlbum.eps.Count;
                this.chapterPicker.Items.Clear();
                // Splits maxEps into ranges of ten for the picker, rounding up. For maxEps = 23,
                // 23/10 = 2.3 gives 3 ranges: Ep1~10, Ep11~20, Ep21~23.
                double tnumStep = (double)App.detailAlbum.maxEps / 10;

                int numStep = Convert.ToInt32(Math.Ceiling(tnumStep));
                App.debugPoint = 947;
                
                if (numStep > 0)
                {
                    for (int i = 0; i < numStep; i++)
                    {
                        int chapterStart = (i * 10) + 1;
                        int chapterEnd = ((i + 1) * 10) + 0;
                        if (chapterEnd > App.detailAlbum.maxEps)
                        {
                            // Trims the last range to maxEps. With chapterStart 21 and maxEps 23,
                            // chapterEnd = 21 + (23 − 21) = 23.
                            chapterEnd = chapterStart + (App.detailAlbum.maxEps - chapterStart);
                        }
                        string tempItem = "Ep" + chapterStart.ToString() + "~" + chapterEnd.ToString() + String.Empty;
                        this.chapterPicker.Items.Add(tempItem);
                    }
                }
                App.debugPoint = 9699;


            }
            else if (!show && this.IsVisible)
            {
                // Only the banner needs releasing when hidden. An error there is logged and
                // reported with the debug point rather than thrown.
                this.IsVisible = false;
                

                if (App.config != null && App.config.adBannerGroup.Count > 0)
                {
                    try
                    {
                        App.debugPoint = 97;

                        if (banner != null)
                        {
                            banner.Release();
                        }
                        App.debugPoint = 98;
                    }
                    catch (Exception e3)
                    {
                        Console.WriteLine("[AD] ERROR " + e3.Message);
                        WebIO.shared.sendError("error=bannerRelease_" + e3.Message + "_DEBUG_" + App.debugPoint);
                    }
                    
                }
            }
        }

        /// <summary>
        /// Sizes the play area to the poster's aspect ratio at full page width, then loads the
        /// poster image. Any exception is only logged.
        /// </summary>
        public async Task SetPoster()
        {
            double plyStackScale = 0;

            try
            {
                if (CommonLib.Utility.isNull(App.detailAlbum.poster.img))
                {
                    // Without a poster image a 640×300 placeholder is used, and the scale is
                    // PageWidth / 640. For a page width of 360, the scale is 0.5625 and the height
                    // is 168.75.
                    plyStackScale = 1 + ((App.PageWidth - 640) / 640);
                    playStack.WidthRequest = 640 * plyStackScale;
                    playStack.HeightRequest = 300 * plyStackScale;
                    previewImg.WidthRequest = 640 * plyStackScale;
                    previewImg.HeightRequest = 300 * plyStackScale;
                    previewImg.Source = ImageSource.FromFile("previewHeader.png");
                }
                else
                {

                    // The same scaling applied to the poster's own size. A 720×400 poster on a
                    // 360-wide page gets scale 0.5 and becomes 360×200.
                    plyStackScale = 1 + ((App.PageWidth - App.detailAlbum.poster.w) / App.detailAlbum.poster.w);

                    playStack.WidthRequest = App.detailAlbum.poster.w * plyStackScale;
                    playStack.HeightRequest = App.detailAlbum.poster.h * plyStackScale;
                    previewImg.WidthRequest = App.detailAlbum.poster.w * plyStackScale;
                    previewImg.HeightRequest = App.detailAlbum.poster.h * plyStackScale;

                    // After the half-second wait the page may already be hidden, in which case the
                    // remote image is not loaded.
                    await System.Threading.Tasks.Task.Delay(500);
                    if (this.IsVisible == false)
                    {
                        return;
                    }
                    // Starting at opacity 0 lets the fade, which is not awaited, bring the poster
                    // in over one second.
                    previewImg.Opacity = 0;
                    previewImg.Source = ImageSource.FromUri(new Uri(App.detailAlbum.poster.img));

                    previewImg.FadeTo(1.0, 1000);
                }
            }
            catch (Exception e2)
            {
                Console.WriteLine(e2.Message);
            }
        }


        /// <summary>
        /// chapter is one-based; the method converts it to a zero-based index before reading eps.
        /// The playStack tap passes epCount, which plays the latest episode.
        /// </summary>
        public async void SourcePick(int chapter)
        {
            try{

                // App.root.isTapped blocks a second action sheet while one is open. It is cleared
                // at the end of the method, including after an exception, but not on the early
                // returns below that happen after it is set, such as the isClicked check and the
                // one inside the cache branch, which clear it themselves.
                if (App.root.isTapped)
                {
                    return;
                }
                if (App.detailAlbum == null)
                {
                    return;
                }
                // Checked before isTapped is set, so this return leaves the flag untouched.
                if (chapter > App.detailAlbum.eps.Count)
                {
                    return;
                }


                // Set before any await so that a second tap during the dialogs returns at the
                // check above. The assignment after the try clears it on normal completion and
                // after a caught exception.
                App.root.isTapped = true;

                // Converts the one-based episode number to an index into eps. Episode 5 becomes
                // index 4.
                chapter = chapter - 1;

                if (chapter >= App.detailAlbum.eps.Count)
                {
                    return;
                }

                // The action sheet lists sources by siteName, and the choice is matched back to
                // its index by the same name below.
                string[] sourceNames = new string[App.detailAlbum.eps[chapter].epSources.Count];
                for (int i = 0; i < App.detailAlbum.eps[chapter].epSources.Count; i++)
                {
                    sourceNames[i] = App.detailAlbum.eps[chapter].epSources[i].siteName;
                }

                string[] playOrDownload = new string[] {
                    "〉Play Now",
                    "〉Download"
                };
                
                // "No" is the cancel button. A null or "No" result skips everything and ends with
                // isTapped cleared.
                var pickSource = await App.root.DisplayActionSheet("Pick video Source", "No", null, sourceNames);
                if (pickSource != null && pickSource != "No")
                {

                    int maxSourceCnt = App.detailAlbum.eps[chapter].epSources.Count;
                    for (int sourceCnt = 0; sourceCnt < App.detailAlbum.eps[chapter].epSources.Count; sourceCnt++)
                    {
                        // The first source whose siteName equals the chosen text supplies
                        // sourceCnt. The break at the end of this block stops the search after it
                        // is handled.
                        if (String.Compare(pickSource, App.detailAlbum.eps[chapter].epSources[sourceCnt].siteName) == 0)
                        {
                            // A fetch already in progress for this page ends this call, and
                            // isTapped is cleared here because this return skips the line at the
                            // end of the method.
                            if(isClicked == true){
                                App.root.isTapped = false;
                                return;
                            }
                            // Player fields are cleared so that a failed fetch leaves no title,
                            // source or video from an earlier episode.
                            isClicked = true;
                            App.playerTitle = String.Empty;
                            App.playerSource = String.Empty;
                            App.playerVideo = null;
                            
                            //查看是否有Cache可以播放
                            var file = App.account.GetCache(App.detailAlbum.code, chapter);
                            // The cache is looked up by show code and zero-based chapter. Choosing
                            // Yes goes to the cache screen without fetching. Choosing No falls
                            // through to a network fetch.
                            if (file != null)
                            {
                                bool isPlayCache = await App.root.DisplayAlert("Info", "Found cached file\nPlay the cached file?", "Yes", "No");
                                if (isPlayCache)
                                {
                                    isClicked = false;
                                    App.root.isTapped = false;
                                    
                                    App.root.NavTo("cache");
                                    return;
                                }
                            }
                            
                            // The busy indicator covers both fetch attempts and is turned off
                            // before any result dialog appears.
                            App.root.SetBusy(true);
                            // The connection type reported by LocalIO is passed to both fetch
                            // calls as their quality argument.
                            App.playerHD = DependencyService.Get<LocalIO>().GetConnectionType();
                            App.playerSource = pickSource;
                            App.playerPartNow = 0;
                            App.playerTitle = App.detailAlbum.titleEx + " - " + App.detailAlbum.eps[chapter].epName;
                            if (App.playerVideo == null)
                            {
                                // The script-based fetch is tried first. getVideo runs only when
                                // it returns null.
                                App.playerVideo = await WebIO.shared.getVideoScript(App.detailAlbum.code, chapter, sourceCnt, App.playerPartNow, App.playerHD, 0);
                            }

                            if (App.playerVideo == null)
                            {
                                App.playerVideo = await WebIO.shared.getVideo(App.detailAlbum.code, chapter, sourceCnt, App.playerPartNow, App.playerHD, 0, null);
                            }

                            // epNext is the one-based number of the chosen episode: index 4 gives
                            // 5.
                            var epNext = chapter + 1;

                            isClicked = false;
                            App.root.SetBusy(false);

                            if (App.playerVideo == null)
                            {
                                // An empty App.errorMessage means no fetch set a page to go to, so
                                // an alert is shown here. Otherwise the app navigates to that
                                // message and clears it so it is not reused.
                                if (App.errorMessage == String.Empty)
                                {
                                    // With only one source, an error report carrying the show
                                    // code, index, source and title is sent. With more than one,
                                    // the user is asked to try another source.
                                    if (maxSourceCnt == 1)
                                    {
                                        WebIO.shared.sendError("videoerror=NoVideo&code=" + App.detailAlbum.code + "&ep=" + chapter + "&source=" + sourceCnt + "&title=" + App.playerTitle + "&sourcename=" + App.playerSource);
                                        await App.root.DisplayAlert(String.Empty, "Source unavailable.\nA error report had sent to us.\nWe will fix it ASAP.", "OK");
                                    }
                                    else
                                    {
                                        await App.root.DisplayAlert(String.Empty, "Source unavailable(10), please use another source.", "OK");
                                    }
                                }
                                else
                                {
                                    App.root.NavTo(App.errorMessage, true);
                                    App.errorMessage = String.Empty;
                                }
                                return;
                            }
                            
                            // App.playerEP stores the one-based episode and App.playerSourceCnt
                            // the index of the chosen source, for the player to read.
                            App.playerEP = epNext;
                            App.playerSourceCnt = sourceCnt;

                            if (App.account != null && App.account.playRecords != null)
                            {
                                // The record under the bare show code holds the zero-based
                                // chapter. Update adds one to show it, so "4" appears as "Watched
                                // Ep:5".
                                App.account.playRecords[App.detailAlbum.code] = chapter.ToString();

                                // These keys are created only when missing, so existing values
                                // survive a replay. With index 4 and source 1 the keys are the
                                // show code followed by "5", and the show code followed by "15",
                                // which starts as "0*0".
                                if (!App.account.playRecords.ContainsKey(App.DetailCodeNow + epNext.ToString()))
                                {
                                    App.account.playRecords[App.DetailCodeNow + epNext.ToString()] = "1";
                                }

                                if (!App.account.playRecords.ContainsKey(App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()))
                                {
                                    App.account.playRecords[App.DetailCodeNow + App.playerSourceCnt + App.playerEP.ToString()] = "0" + "*" + "0";
                                }
                            }

                            // Second action sheet: play the fetched video now or download it to
                            // the cache.
                            var pickAction = await App.root.DisplayActionSheet("Next", "No", null, playOrDownload);
                            if (pickAction != null && pickAction != "No")
                            {

                                if (pickAction == "〉Play Now")
                                {
                                    // Records the started episode for Update, which uses it to
                                    // decide whether the grid moves forward.
                                    playLastRecordChapter = epNext;

                                    // A video ad is opened instead of the player only when an ad
                                    // ID is set, the app is not locked and more than 2700 units of
                                    // Utility.GetTimeNow have passed since
                                    // App.account.lastVideoShowTime. Otherwise the native player
                                    // starts directly.
                                    if (App.config != null && !App.isLocked && App.config.tamediaID != null && App.config.tamediaID != string.Empty && Utility.GetTimeNow() - App.account.lastVideoShowTime > 2700)
                                    {
                                        App.OpenVideoADEx();
                                        App.isADPlaying = true;
                                    }
                                    else
                                    {
                                        DependencyService.Get<LocalIO>().StartPlayer();
                                    }

                                    // Not awaited. It refreshes the watched label and the episode
                                    // grid from the records written above.
                                    Update();
                                }
                                else if (pickAction == "〉Download")
                                {
                                    // The message is shown before the connection check. A type of
                                    // 1 leads to the non-Wi-Fi prompt, and AddCache runs only when
                                    // the user confirms. Any other type downloads straight away.
                                    var currNetItem = DependencyService.Get<LocalIO>().GetConnectionType();
                                    

                                    App.root.NavTo("message@Start download:" + App.detailAlbum.titleEx, true);
                                    
                                    
                                    if (currNetItem == 1)
                                    {
                                        bool isWifi = await App.root.DisplayAlert(String.Empty, "You are not in WIFI connection now\nContinue to download?", "Yes", "No");
                                        if (isWifi == true)
                                        {
                                            App.account.AddCache(App.playerVideo, App.detailAlbum, App.detailAlbum.code, chapter, sourceCnt, App.playerHD, App.detailAlbum.eps[chapter].epSources[sourceCnt]);
                                            App.root.NavTo("cache", true);
                                        }
                                    }
                                    else
                                    {
                                        App.account.AddCache(App.playerVideo, App.detailAlbum, App.detailAlbum.code, chapter, sourceCnt, App.playerHD, App.detailAlbum.eps[chapter].epSources[sourceCnt]);
                                        App.root.NavTo("cache", true);
                                    }
                                }
                            }
                            
                            // Leaves the source loop once the matching source has been handled,
                            // whatever the outcome.
                            break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[ERROR]" + e.Message);
                WebIO.shared.sendError("error=SourcePick_" + e.Message);
                // On any exception the per-page guard and busy indicator are reset, so the page
                // can be used again. The error is reported with its message.
                isClicked = false;
                App.root.SetBusy(false);
            }
            App.root.isTapped = false;
        }


        /// <summary>
        /// When the album's updateString contains "nav=", waits one second and then navigates to
        /// the rest of the string, so "nav=abc" goes to "abc".
        /// </summary>
        public async Task AfterNav()
        {
            if (App.detailAlbum != null && App.detailAlbum.updateString != null && App.detailAlbum.updateString.IndexOf("nav=") >= 0)
            {
                await System.Threading.Tasks.Task.Delay(1000);
                App.root.NavTo(App.detailAlbum.updateString.Replace("nav=", String.Empty), true);
            }
        }
        /// <summary>
        /// Refreshes the watched label, then chooses how far the episode grid runs. All exceptions
        /// are only logged.
        /// </summary>
        public async Task Update()
        {
            try
            {
                if (App.account.playRecords.ContainsKey(App.detailAlbum.code))
                {
                    playRecordChapter = Convert.ToInt32(App.account.playRecords[App.detailAlbum.code]);
                    // The stored value is a zero-based index, so one is added for display. When no
                    // record exists the label is hidden and the static value is reset to 0.
                    playRecordChapter++;
                    playRecordLabel.Text = "Watched Ep:" + playRecordChapter + String.Empty;
                    playRecordLabel.IsVisible = true;
                }
                else
                {
                    playRecordLabel.Text = String.Empty;
                    playRecordLabel.IsVisible = false;
                    playRecordChapter = 0;
                }

                // After Play Now of an episode at least two below the grid's last episode, the
                // window stays put. For example, playing episode 5 with LastEpShow 20 gives 6 <
                // 20, so the grid stays at 20.
                if (DetailPage.playLastRecordChapter > 0 && DetailPage.playLastRecordChapter + 1 < LastEpShow)
                {
                    UpdateVideoStack(LastEpShow);
                }
                else if (DetailPage.playLastRecordChapter > 0 && DetailPage.playLastRecordChapter + 1 >= LastEpShow)
                {
                    // Playing the last or second-to-last episode shown moves the window forward by
                    // one. Playing 19 with LastEpShow 20 gives 20 >= 20, so the grid ends at 21,
                    // capped to the episode count by UpdateVideoStack.
                    UpdateVideoStack(LastEpShow + 1);
                }
                else
                {
                    // With nothing started since the page opened, the grid shows the newest
                    // episodes.
                    UpdateVideoStack(-1);
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
        }

        /// <summary>
        /// Rebuilds the comment list for App.DetailCodeNow. Without isMust it waits two seconds
        /// first and skips a show whose comments were already drawn. isMust = true rebuilds
        /// immediately even for the same show.
        /// </summary>
        public async Task UpdateCommentStack(bool isMust = false)
        {
            try
            {
                // Same show code as last time and not forced: the comments already drawn are kept.
                if (!isMust && String.Compare(lastCode, App.DetailCodeNow) == 0)
                {

                    return;

                }
                
                // lastCode is set before the wait, so a second call for the same show during the
                // delay returns at the check above.
                lastCode = App.DetailCodeNow;

                if (!isMust)
                {
                    await System.Threading.Tasks.Task.Delay(2000);
                }


                // After the wait the rebuild goes ahead only if the page is still showing and the
                // user has not moved to another show. A later call for the new show handles that
                // case.
                if (isMust || (this.IsVisible && String.Compare(lastCode, App.DetailCodeNow) == 0))
                {

                    // The view changes are queued on the UI thread. The comment prompt below runs
                    // in this async method without waiting for them.
                    Device.BeginInvokeOnMainThread(() =>
                    {

                    // The stack is hidden while its children are cleared and re-added, then shown
                    // again at the end of the queued block.
                    if (commentStack.Children.Count > 0)
                    {
                        this.commentStack.IsVisible = false;
                        commentStack.Children.Clear();
                    }

                    if (App.detailAlbum.comments.Count > 0)
                    {

                        try
                        {

                            View lastView = null;

                            // The first frame is pinned at the top. Each later one is placed at
                            // the X of the previous frame and just below its bottom, giving a
                            // vertical list whose positions depend on the heights of the frames
                            // above.
                            for (int i = 0; i < App.detailAlbum.comments.Count; i++)
                            {

                                var comment = App.detailAlbum.comments[i];

                                var commentFrame = new CommentFrame(comment);
                                // A frame's height is known only after layout, so every size
                                // change forces the stack to re-evaluate the chained constraints
                                // below it.
                                commentFrame.SizeChanged += (object o2, EventArgs e2) =>
                                {

                                    commentStack.ForceLayout();

                                };

                                if (i == 0)
                                {

                                    commentStack.Children.Add(commentFrame, Constraint.Constant(0), Constraint.Constant(0), null, null);

                                }
                                else
                                {

                                    commentStack.Children.Add(commentFrame, Constraint.RelativeToView(lastView, ((parent, sibling) => { return sibling.X; })), Constraint.RelativeToView(lastView, ((parent, sibling) => { return sibling.Y + sibling.Height; })), null, null);
                                }

                        lastView = commentFrame;
                    }

                    lastView = null;
                }
                catch (Exception e)
                {
                    Console.WriteLine("[INFO]UpdateCommentStack " + e.Message);
                }


            }
            else
            {

                // With no comments, a single centred prompt is shown, and tapping it opens the
                // comment box just as the Comment bar does.
                var emptyLabel = new SmallLabel()
                {

                    WidthRequest = App.PageWidth,

                    XAlign = Xamarin.Forms.TextAlignment.Center,
                    Text = "Be the first one to comment this show.",
                    FontAttributes = Xamarin.Forms.FontAttributes.Bold,
                    TextColor = Xamarin.Forms.Color.FromHex("FC75A2")
                };

                emptyLabel.GestureRecognizers.Add(new Xamarin.Forms.TapGestureRecognizer()
                {
                    Command = new Xamarin.Forms.Command(() =>
                    {

                        App.root.commentBox.parentid = String.Empty;
                        App.root.commentBox.header.Text = title.Text + String.Empty;
                        App.root.NavTo("comment");
                    })
                });


                emptyLabel.SizeChanged += (object o2, EventArgs e2) =>
                {

                    commentStack.ForceLayout();
                };


                // Centres the label by placing it at half the free width. For a 360-wide stack and
                // a 200-wide label, x = 80.
                commentStack.Children.Add(emptyLabel, Constraint.RelativeToParent((parent) => { return ((parent.Width - emptyLabel.Width) / 2); }), Constraint.Constant(0), null, null);

            }

                        this.commentStack.IsVisible = true;
                        commentStack.ForceLayout();

                    });

                    // For shows with fewer than three comments, the user may be asked once to
                    // comment. The key made of the show code plus "askComment" records that the
                    // question was asked, so it is never repeated for that show.
                    if (App.detailAlbum.comments.Count < 3)
                    {

                        if (!App.account.playRecords.ContainsKey(App.detailAlbum.code + "askComment"))
                        {

                            Random tempRandom = new Random(Guid.NewGuid().GetHashCode());

                            // Next(0, 11) returns 0–10, so values 6–10 pass, a 5-in-11 chance. The
                            // prompt also requires a watched record for this show.
                            if (tempRandom.Next(0, 11) > 5 && App.account.playRecords.ContainsKey(App.detailAlbum.code))
                            {
                                App.account.playRecords[App.detailAlbum.code + "askComment"] = "1";

                                var goCommentBox = await App.root.DisplayAlert("Info", "How you feel about this show？\nLeft a comment?", "Yes", "No");
                                if (goCommentBox)
                                {
                                    App.root.commentBox.parentid = String.Empty;
                                    App.root.commentBox.header.Text = title.Text + String.Empty;
                                    App.root.NavTo("comment");
                                }
                            }
                        }

                    }

                }
                else if (String.Compare(lastCode, App.DetailCodeNow) == 0)
                {
                    // Hidden during the wait, so nothing was drawn: the next show of this code
                    // rebuilds.
                    lastCode = String.Empty;
                }
            }
            catch (Exception e)
            {

                Console.WriteLine("[ERROR]" + e.Message);

            }
        }

        /// <summary>
        /// Fills the ten-slot grid so that it ends at a given episode number, counting down slot by
        /// slot. -1 means the newest episode. The result is stored in LastEpShow.
        /// </summary>
        public async Task UpdateVideoStack(int chapter = -1)
        {
            int maxEp = App.detailAlbum.eps.Count;
            if (chapter != -1)
            {
                maxEp = chapter;
            }
            // Caps any request at the episode count, so Update asking for LastEpShow + 1 past the
            // end stays on the last episode.
            if (maxEp > App.detailAlbum.eps.Count)
            {
                maxEp = App.detailAlbum.eps.Count;
            }
            LastEpShow = maxEp;

            // Ten slots are used normally, but only the first row of five when there are five or
            // fewer episodes to show.
            int maxV = VideoFrameCnt - 1;
            if (maxEp <= 5)
            {
                maxV = 4;
            }
            // Every slot is hidden first, so slots above maxV stay hidden. This method does not
            // set IsVisible back on the filled slots itself.
            for (int i = VideoFrameCnt - 1; i > -1; i--)
            {
                ChapterFrame tempFrame = videosStack.Children[i] as ChapterFrame;
                tempFrame.IsVisible = false;
            }
            // Works from the highest slot down while counting maxEp down, so episode numbers rise
            // through the grid. For maxEp = 20, slot 9 gets 20 and slot 0 gets 11. For maxEp = 3,
            // slots 4, 3 and 2 get 3, 2 and 1, and slots 1 and 0 call Hide.
            for (int i = maxV; i > -1; i--)
            {
                ChapterFrame tempFrame = videosStack.Children[i] as ChapterFrame;

                // Only the last slot, reached only when all ten slots are in use, gets a tinted
                // background.
                if (i == VideoFrameCnt - 1)
                {
                    tempFrame.BackgroundColor = Color.FromRgba(0, 183, 238, 100);
                }

                if (maxEp > 0)
                {
                    tempFrame.Update(App.detailAlbum.code, maxEp);
                }
                else
                {
                    tempFrame.Hide();
                }
                maxEp--;
            }
            // The grid itself is made visible once the frames are set.
            videosStack.IsVisible = true;
        }
    }
}

/*
 * Lays out a list of album posters in rows: each row template holds a horizontal stack of
 * Config.Columns album cells, and each cell takes its album from the row's binding context by
 * column index. Cells size themselves from the poster dimensions and raise the row height of the
 * dramas and favourite lists to fit. Poster images load after a short delay when a row appears and
 * can be cleared a second after it disappears. Tapping a poster fetches the album details, unless
 * the album is already the current detail, and then navigates to the album page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

using CommonLib;

namespace ProjectKR
{
    /// <summary>
    /// One list row: builds its cells once, then tracks visibility so poster images are loaded or
    /// dropped as the row scrolls in and out of view.
    /// </summary>
    public class ListPageTemplate : ViewCell 
    {
        /// <summary>
        /// Set on appearing and cleared on disappearing; the delayed load and remove tasks read it
        /// after their wait, so the row's latest state decides.
        /// </summary>
        private bool visible = false;
        private HStack mainStack;
        /// <summary>
        /// Copied from ListRow.i whenever the binding context changes; OnDisappearing uses it to
        /// keep the first rows' images.
        /// </summary>
        private int rowIndex;
        public ListPageTemplate()
        {
            mainStack = new HStack
            {
                BackgroundColor = Color.White, 
                Spacing = 10,
                Padding = new Thickness(10,0)
            };
            for (int i = 0; i < Config.Columns; i++)
            {
                // Cell width is the page width minus 10 padding on each side and 10 spacing
                // between cells, split evenly: with PageWidth 360 and 3 columns, (360 - 20 - 20) /
                // 3 is about 106.7.
                ListCellAlbum cell = new ListCellAlbum(((App.PageWidth - 20 - (10 * (Config.Columns - 1))) / Config.Columns), i);
                mainStack.Children.Add(cell);
            }
            View = mainStack;
            // The binding context changes whenever the list reuses this cell for another row, so
            // the row index is refreshed here.
            this.BindingContextChanged += (sender, e) =>
            {
                ListRow row = (ListRow)this.BindingContext;
                if (row != null)
                {
                    rowIndex = row.i;
                }
            };
        }
        async Task DelayLoadImage()
        {
            try
            {
                // The wait skips rows that only flash past during fast scrolling; the load happens
                // only if the row is still marked visible afterwards.
                await Task.Delay(150);
                if (visible)
                {
                    // LoadImage returns early for cells that already have a source, so a row that
                    // appears again does not reload its posters.
                    for (int i = 0; i < mainStack.Children.Count; ++i)
                    {
                        ListCellAlbum cell = (ListCellAlbum)mainStack.Children[i];
                        cell.LoadImage();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[DelayLoadImage]" + e.Message);
            }
        }
        async Task DelayRemoveImage()
        {
            try
            {
                await Task.Delay(1000);
                // Images are cleared if the row is still hidden after one second, or if the
                // account's last page is neither "dramas" nor "shows", even when the row is
                // visible again.
                if (!visible || (App.account.lastPage != "dramas" && App.account.lastPage != "shows"))
                {
                    for (int i = 0; i < mainStack.Children.Count; ++i)
                    {
                        ListCellAlbum cell = (ListCellAlbum)mainStack.Children[i];
                        cell.RemoveImage();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("[DelayRemoveImage]" + e.Message);
            }
        }
        protected override void OnAppearing()
        {
            base.OnAppearing();
            visible = true;
            // Not awaited; any exception is caught and logged inside the task.
            DelayLoadImage();
        }
        protected override void OnDisappearing()
        {
            // Rows with index 0 to 6 skip all of this: they stay marked visible and keep their
            // images, and the base handler is not called for them.
            if (rowIndex > 6)
            {
                base.OnDisappearing();
                visible = false;
                DelayRemoveImage();
            }
        }
    }
    /// <summary>
    /// One poster cell: image, title, update info and an episode count drawn over the poster; fills
    /// itself from the bound row's album at its column.
    /// </summary>
    public class ListCellAlbum : RelativeLayout
    {
        /// <summary>
        /// Album code of the bound album; a tap compares it with App.DetailCodeNow to decide
        /// whether to fetch again.
        /// </summary>
        string code = string.Empty;
        string _title = string.Empty;
        public MediumLabel title;
        public Image image;
        /// <summary>
        /// Poster URL; LoadImage uses it only when its first character is 'h'.
        /// </summary>
        string poster = string.Empty;
        /// <summary>
        /// Index of this cell's album in ListRow.albums.
        /// </summary>
        int column;
        public ListCellAlbum(double w, int _column)
        {
            WidthRequest = w;
            HeightRequest = 250;
            
            column = _column;
            
            image = new Image
            {
                Aspect = Aspect.Fill,
                WidthRequest = WidthRequest,
                HeightRequest = 200,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            title = new MediumLabel
            {
                TextColor = Color.FromHex("FC75A2"),
                Text = string.Empty,
                FontSize = Device.OnPlatform<int>(12,13,13),
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.TailTruncation,
                WidthRequest = (w - 2),
                HorizontalOptions = LayoutOptions.Start
            };
            LargeLabel chapter = new LargeLabel
            {
                Text = string.Empty, 
                HorizontalTextAlignment= TextAlignment.Center,
                TextColor = Color.White,
                LineBreakMode = LineBreakMode.TailTruncation, 
                WidthRequest = (w - 2) * .3, 
                FontSize = (w * 0.12),
                FontAttributes = FontAttributes.Bold
            };
            // A black copy of the episode label, placed one unit right and down of the white one
            // and added before it, so the white number sits on a dark outline over the poster.
            LargeLabel chapterStroke = new LargeLabel
            {
                Text = string.Empty, 
                HorizontalTextAlignment= TextAlignment.Center,
                TextColor = Color.FromHex("000000"),
                LineBreakMode = LineBreakMode.TailTruncation, 
                WidthRequest = (w - 2) * .3, 
                FontSize = (w * 0.12),
                FontAttributes = FontAttributes.Bold
            };
            SmallLabel info = new SmallLabel
            {
                Text = string.Empty, 
                FontSize = Device.OnPlatform<int>(11,12,12),
                HorizontalTextAlignment= TextAlignment.Start,
                LineBreakMode = LineBreakMode.TailTruncation, 
                WidthRequest = (w - 10),
                HorizontalOptions = LayoutOptions.Start
            };
            // White strip 50 high under the image, matching the 50 added to HeightRequest for the
            // text area.
            var boxview = new BoxView { HeightRequest = 50, WidthRequest = w, Color = Color.White };
            
            Children.Add(image, Constraint.Constant(0), Constraint.Constant(0));
            Children.Add(boxview, Constraint.RelativeToView(image, (parent, sibling) => { return sibling.X; }),
                Constraint.RelativeToView(image, (parent, sibling) => { return sibling.Y + sibling.Height; }));
            Children.Add(title, Constraint.RelativeToView(image, (parent, sibling) => { return sibling.X + 5; }),
                Constraint.RelativeToView(image, (parent, sibling) => { return sibling.Y + sibling.Height + 5; })
            );
            Children.Add(info, Constraint.RelativeToView(title, (parent, sibling) => { return sibling.X + 5; }),
                Constraint.RelativeToView(title, (parent, sibling) => { return sibling.Y + sibling.Height + 2; })
            );
            
            Children.Add(chapterStroke, Constraint.RelativeToView(image, (parent, sibling) => { return sibling.X + sibling.Width * 0.7 + 1; }),
                Constraint.RelativeToView(image, (parent, sibling) => { return sibling.Y + 9; }));
            Children.Add(chapter, Constraint.RelativeToView(image, (parent, sibling) => { return sibling.X + sibling.Width * 0.7; }),
                Constraint.RelativeToView(image, (parent, sibling) => { return sibling.Y + 8; }));
            
            var tapGestureRecognizer = new TapGestureRecognizer()
            {
                Command = new Command(async () => {
                    try
                    {
                        App.account.watchCnt++;
                        // Same code as the current detail: the detail page already holds this
                        // album, so only navigation is needed.
                        if (string.Compare(App.DetailCodeNow, code) != 0)
                        {
                            // The busy indicator is shown around the fetch; an exception from
                            // getAlbum goes to the catch below.
                            App.root.SetBusy(true, false);
                            App.detailAlbum = await WebIO.shared.getAlbum(code);
                            App.root.SetBusy(false, false);

                            if (App.detailAlbum == null)
                            {
                                App.DetailCodeNow = string.Empty;
                                await App.root.DisplayAlert("Info", "Get data failed\nMaybe server maintenancing\nOr connection error", "OK");
                            }
                            else
                            {
                                // The current code is recorded only after a successful fetch and
                                // cleared after a failed one, so any show is fetched again on the
                                // next tap.
                                App.DetailCodeNow = code;
                                App.root.detailPage.title.Text = App.detailAlbum.titleEx;
                                App.root.detailPage.commentStack.IsVisible = false;
                                App.root.detailPage.SetPoster();
                                App.root.detailPage.Update();
                                App.root.NavTo("album",false);
                            }
                        }
                        else
                        {
                            App.root.NavTo("album", false);
                        }
                    }
                    catch(Exception e)
                    {
                        Console.WriteLine("[ERROR]" + e.Message);
                        WebIO.shared.sendError("error=CellAlbumClick_" + e.Message);
                    }
                })
            };
            image.GestureRecognizers.Add(tapGestureRecognizer);
            
            this.BindingContextChanged += (sender, e) =>
            {
                try
                {
                    ListRow row = (ListRow)this.BindingContext;
                    // Columns past the end of the row's album list are hidden, which covers a last
                    // row with fewer albums than columns.
                    if (row != null && column < row.albums.Count)
                    {
                        Drama album = row.albums[column];
                        poster = album.poster_s.img;
                        code = album.code;
                        // Scale reduces to WidthRequest / poster width. Example: cell 106 wide,
                        // poster 212 by 300 gives scale 0.5, image 106 by 150, and cell height 150
                        // + 2 + 50 = 202.
                        double scale = 1 + (WidthRequest - album.poster_s.w) / album.poster_s.w;
                        // When the poster has no positive size, the cell is hidden and the method
                        // returns before the cell size and labels are set.
                        if (album.poster_s.w <= 0 || album.poster_s.h <= 0)
                        {
                            IsVisible = false;
                            return;
                        }
                        HeightRequest = album.poster_s.h * scale + 2 + 50;
                        image.WidthRequest = album.poster_s.w * scale;
                        image.HeightRequest = album.poster_s.h * scale;
                        // Row heights only grow, so the tallest cell bound so far sets the height;
                        // the cast to int drops the fraction.
                        if (App.root.dramasPage.mainList.RowHeight < HeightRequest)
                            App.root.dramasPage.mainList.RowHeight = (int)HeightRequest;
                        if (App.root.favouritePage.mainList.RowHeight < HeightRequest)
                            App.root.favouritePage.mainList.RowHeight = (int)HeightRequest;
                        // A negative episode count blanks both labels instead of showing the
                        // number.
                        if (album.maxEps >= 0)
                        {
                            chapter.Text = album.maxEps.ToString();
                            chapterStroke.Text = album.maxEps.ToString();
                        }
                        else
                        {
                            chapter.Text = string.Empty;
                            chapterStroke.Text = string.Empty;
                        }
                        if (album.updateString != null && album.updateString != string.Empty)
                        {
                            info.Text = album.updateString;
                        }
                        else
                        {
                            info.Text = string.Empty;
                        }
                        // With no title the label and _title keep what they held before, which
                        // after reuse is the previous album's title.
                        if (album.titleEx != null && album.titleEx != string.Empty)
                        {
                            title.Text = album.titleEx;
                            _title = album.titleEx;
                        }
                        IsVisible = true;
                    }
                    else
                    {
                        IsVisible = false;
                    }
                }
                catch (Exception ee)
                {
                    Console.WriteLine("[ERROR]" + ee.Message);
                    WebIO.shared.sendError("error=CellLoad_" + ee.Message);
                }
            };
        }
        /// <summary>
        /// Waits half a second, loads the poster, then forces a layout so the cell is measured
        /// again with the new image.
        /// </summary>
        public async void DelayLoadImage()
        {
            await Task.Delay(500);
            LoadImage();
            ForceLayout();
        }
        public void LoadImage ()
        {
            // Loads only when no image is set and the poster passes Utility.isNull and starts with
            // 'h'; the title is restored to pink after RemoveImage turned it gray.
            if (image.Source == null  && !Utility.isNull(poster) && poster[0] == 'h')
            {
                title.Text = _title;
                title.TextColor = Color.FromHex("FC75A2");
                // Images are cached for one day, so a cell reloaded after RemoveImage can reuse
                // the cached poster.
                image.Source = new UriImageSource { 
                    Uri = new Uri(poster), 
                    CachingEnabled = true,
                    CacheValidity = new TimeSpan(1, 0, 0, 0) 
                };
            }
        }
        public void RemoveImage ()
        {
            // Clearing the source frees the image while the cell stays in the list; the gray title
            // marks the dropped image until LoadImage restores it.
            if (image.Source != null)
            {
                image.Source = null;
                title.TextColor = Color.Gray;
            }
        }
    }
}

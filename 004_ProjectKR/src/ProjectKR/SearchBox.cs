/*
 * A search panel with a text entry and No / Yes buttons. It slides down from its start position to
 * the top navigation padding while the app's screen mask darkens the page behind it. Yes runs the
 * entered text through the search of either the dramas page or the shows page, chosen by the
 * account's last page, and then closes the panel; No only closes it. Closing slides the panel
 * back, lifts the mask and hides the panel.
 */
using System;
using Xamarin.Forms;
using CommonLib;

namespace ProjectKR
{
    public class SearchBox : VStack, ViewInterface
    {
        public double InitX = 0;
        public double InitY = 0;

        public Entry entry;
        public Button btnok;

        public SearchBox(double X, double Y)
        {
            InitX = X;
            InitY = Y;
            
            SmallLabel label = new  SmallLabel { Text = "Search：" }; 
            entry = new Entry {
                    BackgroundColor = Color.Transparent,
                    WidthRequest = App.PageWidth * 0.8,
                    Placeholder = "Name / Actor / Country",
                    TextColor = Color.Black,
                    HorizontalOptions = LayoutOptions.StartAndExpand,
                    VerticalOptions = LayoutOptions.StartAndExpand
                };

            HStack SearchNameBox = new HStack { 
                Children = { 
                    label,
                    entry
                },

                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand
            };


            // The two buttons split the padded width 40 to 60; a 400-wide page gives 152 and 228
            // out of 380.
            Button btn_NoSearch = new Button { 
                WidthRequest = (App.PageWidth - 20) * 0.4,
                BorderRadius = 0,
                BackgroundColor = Color.FromHex("e5e4e1"),
                TextColor = Color.FromHex("00526b"),
                Font = Font.SystemFontOfSize(12),
                Text = "No",
                Command = new Command(() => 
                {
                    _Show(false);
                })
            };

            btnok = new Button {
                WidthRequest = (App.PageWidth - 20) * 0.6,
                BackgroundColor = Color.FromHex("32b16c"),
                TextColor = Color.FromHex("00526b"),
                BorderRadius = 0,
                Font = Font.SystemFontOfSize(12),
                Text = "Yes",
                Command = new Command( async  () => 
                {
                    // Empty or null text skips the search but still closes the panel.
                    if (entry.Text != null && entry.Text.Length > 0)
                    {
                        // Any last page other than "dramas" sends the search to the shows page.
                        if (App.account.lastPage == "dramas")
                        {
                            await App.root.dramasPage.Search(entry.Text); 
                        }
                        else 
                        {
                            await App.root.showsPage.Search(entry.Text);                 
                        }
                    }
                    // The search is awaited first, so the panel stays open until it finishes.
                    _Show(false);
                })
            };


            HStack SearchBoxEndArea = new HStack { 
                Children = { 
                    btn_NoSearch,
                    btnok
                },

                HorizontalOptions = LayoutOptions.FillAndExpand,
                VerticalOptions = LayoutOptions.EndAndExpand
            };
            Children.Add(SearchNameBox);
            Children.Add(new SpaceLabel(0, 10));
            Children.Add(SearchBoxEndArea);
            BackgroundColor = Color.FromHex("00a9fd");
            WidthRequest = App.PageWidth;
			Padding = new Thickness(10, 20);
        }
        
        async public void _Show(bool show)
        {
            Rectangle pos = Bounds;
            if (show)
            {
                pos.X = InitX;
                pos.Y = InitY;
                // Layout places the panel at its start position before it becomes visible, so the
                // slide begins there rather than where the panel last stood.
                Layout(pos); IsVisible = true;  
                App.root.screenMask.IsVisible = true;
                pos.X = 0;
                pos.Y = Config.TopNavPadding;
                await this.LayoutTo(pos, 500, Easing.SpringIn);
                // Focus waits for the 500 ms slide to end, so the entry takes focus only once the
                // panel is in place.
                entry.Focus();
            }
            else
            {
                pos.X = InitX;
                pos.Y = InitY;
                await this.LayoutTo(pos, 500, Easing.SpringOut);
                // The panel is still visible here if it was showing, so the mask is lifted only
                // when an open panel closes; hiding an already hidden panel leaves the mask alone.
                if(IsVisible != show) App.root.screenMask.IsVisible = false;
                IsVisible = false;
            }
            AbsoluteLayout.SetLayoutBounds(this, new Rectangle(pos.X, pos.Y, AbsoluteLayout.AutoSize, AbsoluteLayout.AutoSize)); 
        } 
    }
}
